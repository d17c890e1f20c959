namespace OmniBOM.ValbenoSystemWebServices {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetApplicationVersionRequest {
        [MessageBodyMemberAttribute(Name="GetApplicationVersion", Namespace="Valbeno.WebServices", Order=0)]
        public GetApplicationVersionRequestBody Body;
        
        public GetApplicationVersionRequest() {
        }
        
        public GetApplicationVersionRequest(GetApplicationVersionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetApplicationVersionResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetApplicationVersionResult;
        
        public GetApplicationVersionResponseBody() {
        }
        
        public GetApplicationVersionResponseBody(string GetApplicationVersionResult) {
            this.GetApplicationVersionResult = GetApplicationVersionResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class ExpandRefdesRequest {
        [MessageBodyMemberAttribute(Name="ExpandRefdes", Namespace="Valbeno.WebServices", Order=0)]
        public ExpandRefdesRequestBody Body;
        
        public ExpandRefdesRequest() {
        }
        
        public ExpandRefdesRequest(ExpandRefdesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetConnectionDataRequest {
        [MessageBodyMemberAttribute(Name="GetConnectionData", Namespace="Valbeno.WebServices", Order=0)]
        public GetConnectionDataRequestBody Body;
        
        public GetConnectionDataRequest() {
        }
        
        public GetConnectionDataRequest(GetConnectionDataRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetConnectionDataRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int DocServer;
        
        public GetConnectionDataRequestBody() {
        }
        
        public GetConnectionDataRequestBody(int DocServer) {
            this.DocServer = DocServer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetConnectionDataResponse {
        [MessageBodyMemberAttribute(Name="GetConnectionDataResponse", Namespace="Valbeno.WebServices", Order=0)]
        public GetConnectionDataResponseBody Body;
        
        public GetConnectionDataResponse() {
        }
        
        public GetConnectionDataResponse(GetConnectionDataResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetConnectionDataResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetConnectionDataResult;
        
        public GetConnectionDataResponseBody() {
        }
        
        public GetConnectionDataResponseBody(string GetConnectionDataResult) {
            this.GetConnectionDataResult = GetConnectionDataResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetNextAutoNumberRequest {
        [MessageBodyMemberAttribute(Name="GetNextAutoNumber", Namespace="Valbeno.WebServices", Order=0)]
        public GetNextAutoNumberRequestBody Body;
        
        public GetNextAutoNumberRequest() {
        }
        
        public GetNextAutoNumberRequest(GetNextAutoNumberRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetNextAutoNumberRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int nObjectType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strClassType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string strClassCategory;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string strStartAtPartNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string strAutoNumberGroup;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool bCacheNumber;
        
        public GetNextAutoNumberRequestBody() {
        }
        
        public GetNextAutoNumberRequestBody(int nObjectType, string strClassType, string strClassCategory, string strStartAtPartNumber, string strAutoNumberGroup, bool bCacheNumber) {
            this.nObjectType = nObjectType;
            this.strClassType = strClassType;
            this.strClassCategory = strClassCategory;
            this.strStartAtPartNumber = strStartAtPartNumber;
            this.strAutoNumberGroup = strAutoNumberGroup;
            this.bCacheNumber = bCacheNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetUserIDRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserFullName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string UserLoginName;
        
        public GetUserIDRequestBody() {
        }
        
        public GetUserIDRequestBody(string UserFullName, string UserLoginName) {
            this.UserFullName = UserFullName;
            this.UserLoginName = UserLoginName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetUserIDResponse {
        [MessageBodyMemberAttribute(Name="GetUserIDResponse", Namespace="Valbeno.WebServices", Order=0)]
        public GetUserIDResponseBody Body;
        
        public GetUserIDResponse() {
        }
        
        public GetUserIDResponse(GetUserIDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetUserIDResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int GetUserIDResult;
        
        public GetUserIDResponseBody() {
        }
        
        public GetUserIDResponseBody(int GetUserIDResult) {
            this.GetUserIDResult = GetUserIDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetUserFullNameRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UserID;
        
        public GetUserFullNameRequestBody() {
        }
        
        public GetUserFullNameRequestBody(int UserID) {
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public class GetUserFullNameResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUserFullNameResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string UserLoginName;
        
        public GetUserFullNameResponseBody() {
        }
        
        public GetUserFullNameResponseBody(string GetUserFullNameResult, string UserLoginName) {
            this.GetUserFullNameResult = GetUserFullNameResult;
            this.UserLoginName = UserLoginName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetUserFullNameResponse {
        
        [MessageBodyMemberAttribute(Name="GetUserFullNameResponse", Namespace="Valbeno.WebServices", Order=0)]
        public GetUserFullNameResponseBody Body;
        
        public GetUserFullNameResponse() {
        }
        
        public GetUserFullNameResponse(GetUserFullNameResponseBody Body) {
            this.Body = Body;
        }
    }
}
