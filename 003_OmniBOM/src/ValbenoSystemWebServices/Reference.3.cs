namespace OmniBOM.ValbenoSystemWebServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetApplicationVersionRequestBody {
        
        public GetApplicationVersionRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetApplicationVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetApplicationVersionResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetApplicationVersionResponseBody Body;
        
        public GetApplicationVersionResponse() {
        }
        
        public GetApplicationVersionResponse(OmniBOM.ValbenoSystemWebServices.GetApplicationVersionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class ExpandRefdesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string strRefdes;
        
        public ExpandRefdesRequestBody() {
        }
        
        public ExpandRefdesRequestBody(string strRefdes) {
            this.strRefdes = strRefdes;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ExpandRefdesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExpandRefdesResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.ExpandRefdesResponseBody Body;
        
        public ExpandRefdesResponse() {
        }
        
        public ExpandRefdesResponse(OmniBOM.ValbenoSystemWebServices.ExpandRefdesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class ExpandRefdesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ExpandRefdesResult;
        
        public ExpandRefdesResponseBody() {
        }
        
        public ExpandRefdesResponseBody(string ExpandRefdesResult) {
            this.ExpandRefdesResult = ExpandRefdesResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CondenseRefdesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CondenseRefdes", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequestBody Body;
        
        public CondenseRefdesRequest() {
        }
        
        public CondenseRefdesRequest(OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class CondenseRefdesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string strRefdes;
        
        public CondenseRefdesRequestBody() {
        }
        
        public CondenseRefdesRequestBody(string strRefdes) {
            this.strRefdes = strRefdes;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CondenseRefdesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CondenseRefdesResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.CondenseRefdesResponseBody Body;
        
        public CondenseRefdesResponse() {
        }
        
        public CondenseRefdesResponse(OmniBOM.ValbenoSystemWebServices.CondenseRefdesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class CondenseRefdesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CondenseRefdesResult;
        
        public CondenseRefdesResponseBody() {
        }
        
        public CondenseRefdesResponseBody(string CondenseRefdesResult) {
            this.CondenseRefdesResult = CondenseRefdesResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNextAutoNumberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNextAutoNumberResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberResponseBody Body;
        
        public GetNextAutoNumberResponse() {
        }
        
        public GetNextAutoNumberResponse(OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetNextAutoNumberResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNextAutoNumberResult;
        
        public GetNextAutoNumberResponseBody() {
        }
        
        public GetNextAutoNumberResponseBody(string GetNextAutoNumberResult) {
            this.GetNextAutoNumberResult = GetNextAutoNumberResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserID", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserIDRequestBody Body;
        
        public GetUserIDRequest() {
        }
        
        public GetUserIDRequest(OmniBOM.ValbenoSystemWebServices.GetUserIDRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserFullNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserFullName", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequestBody Body;
        
        public GetUserFullNameRequest() {
        }
        
        public GetUserFullNameRequest(OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserLoginNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserLoginName", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequestBody Body;
        
        public GetUserLoginNameRequest() {
        }
        
        public GetUserLoginNameRequest(OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserLoginNameRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UserID;
        
        public GetUserLoginNameRequestBody() {
        }
        
        public GetUserLoginNameRequestBody(int UserID) {
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserLoginNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserLoginNameResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserLoginNameResponseBody Body;
        
        public GetUserLoginNameResponse() {
        }
        
        public GetUserLoginNameResponse(OmniBOM.ValbenoSystemWebServices.GetUserLoginNameResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserLoginNameResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUserLoginNameResult;
        
        public GetUserLoginNameResponseBody() {
        }
        
        public GetUserLoginNameResponseBody(string GetUserLoginNameResult) {
            this.GetUserLoginNameResult = GetUserLoginNameResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserEmailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserEmail", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserEmailRequestBody Body;
        
        public GetUserEmailRequest() {
        }
        
        public GetUserEmailRequest(OmniBOM.ValbenoSystemWebServices.GetUserEmailRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserEmailRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UserID;
        
        public GetUserEmailRequestBody() {
        }
        
        public GetUserEmailRequestBody(int UserID) {
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserEmailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserEmailResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserEmailResponseBody Body;
        
        public GetUserEmailResponse() {
        }
        
        public GetUserEmailResponse(OmniBOM.ValbenoSystemWebServices.GetUserEmailResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserEmailResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUserEmailResult;
        
        public GetUserEmailResponseBody() {
        }
        
        public GetUserEmailResponseBody(string GetUserEmailResult) {
            this.GetUserEmailResult = GetUserEmailResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserBusinessUnitRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserBusinessUnit", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequestBody Body;
        
        public GetUserBusinessUnitRequest() {
        }
        
        public GetUserBusinessUnitRequest(OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserBusinessUnitRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UserID;
        
        public GetUserBusinessUnitRequestBody() {
        }
        
        public GetUserBusinessUnitRequestBody(int UserID) {
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserBusinessUnitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserBusinessUnitResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitResponseBody Body;
        
        public GetUserBusinessUnitResponse() {
        }
        
        public GetUserBusinessUnitResponse(OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserBusinessUnitResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUserBusinessUnitResult;
        
        public GetUserBusinessUnitResponseBody() {
        }
        
        public GetUserBusinessUnitResponseBody(string GetUserBusinessUnitResult) {
            this.GetUserBusinessUnitResult = GetUserBusinessUnitResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserAttributeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserAttribute", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequestBody Body;
        
        public GetUserAttributeRequest() {
        }
        
        public GetUserAttributeRequest(OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserAttributeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UserID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AttributeName;
        
        public GetUserAttributeRequestBody() {
        }
        
        public GetUserAttributeRequestBody(int UserID, string AttributeName) {
            this.UserID = UserID;
            this.AttributeName = AttributeName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserAttributeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserAttributeResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.GetUserAttributeResponseBody Body;
        
        public GetUserAttributeResponse() {
        }
        
        public GetUserAttributeResponse(OmniBOM.ValbenoSystemWebServices.GetUserAttributeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class GetUserAttributeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUserAttributeResult;
        
        public GetUserAttributeResponseBody() {
        }
        
        public GetUserAttributeResponseBody(string GetUserAttributeResult) {
            this.GetUserAttributeResult = GetUserAttributeResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateProjectTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateProjectTask", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequestBody Body;
        
        public UpdateProjectTaskRequest() {
        }
        
        public UpdateProjectTaskRequest(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateProjectTaskRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ProjectName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string TaskName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateProjectTaskRequestBody() {
        }
        
        public UpdateProjectTaskRequestBody(string ProjectName, string TaskName, int PctComplete, string UserFullName) {
            this.ProjectName = ProjectName;
            this.TaskName = TaskName;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateProjectTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateProjectTaskResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskResponseBody Body;
        
        public UpdateProjectTaskResponse() {
        }
        
        public UpdateProjectTaskResponse(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateProjectTaskResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateProjectTaskResult;
        
        public UpdateProjectTaskResponseBody() {
        }
        
        public UpdateProjectTaskResponseBody(string UpdateProjectTaskResult) {
            this.UpdateProjectTaskResult = UpdateProjectTaskResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateProjectTaskIndexRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateProjectTaskIndex", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequestBody Body;
        
        public UpdateProjectTaskIndexRequest() {
        }
        
        public UpdateProjectTaskIndexRequest(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateProjectTaskIndexRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ProjectName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int TaskIndex;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateProjectTaskIndexRequestBody() {
        }
        
        public UpdateProjectTaskIndexRequestBody(string ProjectName, int TaskIndex, int PctComplete, string UserFullName) {
            this.ProjectName = ProjectName;
            this.TaskIndex = TaskIndex;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateProjectTaskIndexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateProjectTaskIndexResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexResponseBody Body;
        
        public UpdateProjectTaskIndexResponse() {
        }
        
        public UpdateProjectTaskIndexResponse(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateProjectTaskIndexResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateProjectTaskIndexResult;
        
        public UpdateProjectTaskIndexResponseBody() {
        }
        
        public UpdateProjectTaskIndexResponseBody(string UpdateProjectTaskIndexResult) {
            this.UpdateProjectTaskIndexResult = UpdateProjectTaskIndexResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateChangeTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateChangeTask", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequestBody Body;
        
        public UpdateChangeTaskRequest() {
        }
        
        public UpdateChangeTaskRequest(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateChangeTaskRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ChangeNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string TaskName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateChangeTaskRequestBody() {
        }
        
        public UpdateChangeTaskRequestBody(string ChangeNumber, string TaskName, int PctComplete, string UserFullName) {
            this.ChangeNumber = ChangeNumber;
            this.TaskName = TaskName;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateChangeTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateChangeTaskResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskResponseBody Body;
        
        public UpdateChangeTaskResponse() {
        }
        
        public UpdateChangeTaskResponse(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateChangeTaskResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateChangeTaskResult;
        
        public UpdateChangeTaskResponseBody() {
        }
        
        public UpdateChangeTaskResponseBody(string UpdateChangeTaskResult) {
            this.UpdateChangeTaskResult = UpdateChangeTaskResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateChangeTaskIndexRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateChangeTaskIndex", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequestBody Body;
        
        public UpdateChangeTaskIndexRequest() {
        }
        
        public UpdateChangeTaskIndexRequest(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateChangeTaskIndexRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ChangeNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int TaskIndex;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateChangeTaskIndexRequestBody() {
        }
        
        public UpdateChangeTaskIndexRequestBody(string ChangeNumber, int TaskIndex, int PctComplete, string UserFullName) {
            this.ChangeNumber = ChangeNumber;
            this.TaskIndex = TaskIndex;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateChangeTaskIndexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateChangeTaskIndexResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexResponseBody Body;
        
        public UpdateChangeTaskIndexResponse() {
        }
        
        public UpdateChangeTaskIndexResponse(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateChangeTaskIndexResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateChangeTaskIndexResult;
        
        public UpdateChangeTaskIndexResponseBody() {
        }
        
        public UpdateChangeTaskIndexResponseBody(string UpdateChangeTaskIndexResult) {
            this.UpdateChangeTaskIndexResult = UpdateChangeTaskIndexResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCARTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCARTask", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequestBody Body;
        
        public UpdateCARTaskRequest() {
        }
        
        public UpdateCARTaskRequest(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateCARTaskRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CARNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string TaskName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateCARTaskRequestBody() {
        }
        
        public UpdateCARTaskRequestBody(string CARNumber, string TaskName, int PctComplete, string UserFullName) {
            this.CARNumber = CARNumber;
            this.TaskName = TaskName;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCARTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCARTaskResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateCARTaskResponseBody Body;
        
        public UpdateCARTaskResponse() {
        }
        
        public UpdateCARTaskResponse(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateCARTaskResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateCARTaskResult;
        
        public UpdateCARTaskResponseBody() {
        }
        
        public UpdateCARTaskResponseBody(string UpdateCARTaskResult) {
            this.UpdateCARTaskResult = UpdateCARTaskResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCARTaskIndexRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCARTaskIndex", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequestBody Body;
        
        public UpdateCARTaskIndexRequest() {
        }
        
        public UpdateCARTaskIndexRequest(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateTrainingTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateTrainingTaskResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskResponseBody Body;
        
        public UpdateTrainingTaskResponse() {
        }
        
        public UpdateTrainingTaskResponse(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateTrainingTaskResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateTrainingTaskResult;
        
        public UpdateTrainingTaskResponseBody() {
        }
        
        public UpdateTrainingTaskResponseBody(string UpdateTrainingTaskResult) {
            this.UpdateTrainingTaskResult = UpdateTrainingTaskResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateTrainingTaskIndexRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateTrainingTaskIndex", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequestBody Body;
        
        public UpdateTrainingTaskIndexRequest() {
        }
        
        public UpdateTrainingTaskIndexRequest(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateTrainingTaskIndexResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateTrainingTaskIndexResult;
        
        public UpdateTrainingTaskIndexResponseBody() {
        }
        
        public UpdateTrainingTaskIndexResponseBody(string UpdateTrainingTaskIndexResult) {
            this.UpdateTrainingTaskIndexResult = UpdateTrainingTaskIndexResult;
        }
    }
}
