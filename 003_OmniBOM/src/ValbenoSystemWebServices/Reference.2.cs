namespace OmniBOM.ValbenoSystemWebServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateCARTaskIndexRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CARNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int TaskIndex;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateCARTaskIndexRequestBody() {
        }
        
        public UpdateCARTaskIndexRequestBody(string CARNumber, int TaskIndex, int PctComplete, string UserFullName) {
            this.CARNumber = CARNumber;
            this.TaskIndex = TaskIndex;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCARTaskIndexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCARTaskIndexResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexResponseBody Body;
        
        public UpdateCARTaskIndexResponse() {
        }
        
        public UpdateCARTaskIndexResponse(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateCARTaskIndexResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdateCARTaskIndexResult;
        
        public UpdateCARTaskIndexResponseBody() {
        }
        
        public UpdateCARTaskIndexResponseBody(string UpdateCARTaskIndexResult) {
            this.UpdateCARTaskIndexResult = UpdateCARTaskIndexResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateTrainingTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateTrainingTask", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequestBody Body;
        
        public UpdateTrainingTaskRequest() {
        }
        
        public UpdateTrainingTaskRequest(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateTrainingTaskRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TrainingName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string TaskName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateTrainingTaskRequestBody() {
        }
        
        public UpdateTrainingTaskRequestBody(string TrainingName, string TaskName, int PctComplete, string UserFullName) {
            this.TrainingName = TrainingName;
            this.TaskName = TaskName;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Valbeno.WebServices")]
    public partial class UpdateTrainingTaskIndexRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TrainingName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int TaskIndex;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PctComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserFullName;
        
        public UpdateTrainingTaskIndexRequestBody() {
        }
        
        public UpdateTrainingTaskIndexRequestBody(string TrainingName, int TaskIndex, int PctComplete, string UserFullName) {
            this.TrainingName = TrainingName;
            this.TaskIndex = TaskIndex;
            this.PctComplete = PctComplete;
            this.UserFullName = UserFullName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateTrainingTaskIndexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateTrainingTaskIndexResponse", Namespace="Valbeno.WebServices", Order=0)]
        public OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexResponseBody Body;
        
        public UpdateTrainingTaskIndexResponse() {
        }
        
        public UpdateTrainingTaskIndexResponse(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SystemServicesSoapClient : System.ServiceModel.ClientBase<OmniBOM.ValbenoSystemWebServices.SystemServicesSoap>, OmniBOM.ValbenoSystemWebServices.SystemServicesSoap {
        
        public SystemServicesSoapClient() {
        }
        
        public SystemServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SystemServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SystemServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SystemServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetApplicationVersionResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetApplicationVersion(OmniBOM.ValbenoSystemWebServices.GetApplicationVersionRequest request) {
            return base.Channel.GetApplicationVersion(request);
        }
        
        public string GetApplicationVersion() {
            OmniBOM.ValbenoSystemWebServices.GetApplicationVersionRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetApplicationVersionRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetApplicationVersionRequestBody();
            OmniBOM.ValbenoSystemWebServices.GetApplicationVersionResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetApplicationVersion(inValue);
            return retVal.Body.GetApplicationVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.ExpandRefdesResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.ExpandRefdes(OmniBOM.ValbenoSystemWebServices.ExpandRefdesRequest request) {
            return base.Channel.ExpandRefdes(request);
        }
        
        public string ExpandRefdes(string strRefdes) {
            OmniBOM.ValbenoSystemWebServices.ExpandRefdesRequest inValue = new OmniBOM.ValbenoSystemWebServices.ExpandRefdesRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.ExpandRefdesRequestBody();
            inValue.Body.strRefdes = strRefdes;
            OmniBOM.ValbenoSystemWebServices.ExpandRefdesResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).ExpandRefdes(inValue);
            return retVal.Body.ExpandRefdesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.CondenseRefdesResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.CondenseRefdes(OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequest request) {
            return base.Channel.CondenseRefdes(request);
        }
        
        public string CondenseRefdes(string strRefdes) {
            OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequest inValue = new OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequestBody();
            inValue.Body.strRefdes = strRefdes;
            OmniBOM.ValbenoSystemWebServices.CondenseRefdesResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).CondenseRefdes(inValue);
            return retVal.Body.CondenseRefdesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetConnectionDataResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetConnectionData(OmniBOM.ValbenoSystemWebServices.GetConnectionDataRequest request) {
            return base.Channel.GetConnectionData(request);
        }
        
        public string GetConnectionData(int DocServer) {
            OmniBOM.ValbenoSystemWebServices.GetConnectionDataRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetConnectionDataRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetConnectionDataRequestBody();
            inValue.Body.DocServer = DocServer;
            OmniBOM.ValbenoSystemWebServices.GetConnectionDataResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetConnectionData(inValue);
            return retVal.Body.GetConnectionDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetNextAutoNumber(OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberRequest request) {
            return base.Channel.GetNextAutoNumber(request);
        }
        
        public string GetNextAutoNumber(int nObjectType, string strClassType, string strClassCategory, string strStartAtPartNumber, string strAutoNumberGroup, bool bCacheNumber) {
            OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberRequestBody();
            inValue.Body.nObjectType = nObjectType;
            inValue.Body.strClassType = strClassType;
            inValue.Body.strClassCategory = strClassCategory;
            inValue.Body.strStartAtPartNumber = strStartAtPartNumber;
            inValue.Body.strAutoNumberGroup = strAutoNumberGroup;
            inValue.Body.bCacheNumber = bCacheNumber;
            OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetNextAutoNumber(inValue);
            return retVal.Body.GetNextAutoNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetUserIDResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetUserID(OmniBOM.ValbenoSystemWebServices.GetUserIDRequest request) {
            return base.Channel.GetUserID(request);
        }
        
        public int GetUserID(string UserFullName, string UserLoginName) {
            OmniBOM.ValbenoSystemWebServices.GetUserIDRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetUserIDRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetUserIDRequestBody();
            inValue.Body.UserFullName = UserFullName;
            inValue.Body.UserLoginName = UserLoginName;
            OmniBOM.ValbenoSystemWebServices.GetUserIDResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetUserID(inValue);
            return retVal.Body.GetUserIDResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetUserFullNameResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetUserFullName(OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequest request) {
            return base.Channel.GetUserFullName(request);
        }
        
        public string GetUserFullName(int UserID) {
            OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequestBody();
            inValue.Body.UserID = UserID;
            OmniBOM.ValbenoSystemWebServices.GetUserFullNameResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetUserFullName(inValue);
            return retVal.Body.GetUserFullNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetUserLoginNameResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetUserLoginName(OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequest request) {
            return base.Channel.GetUserLoginName(request);
        }
        
        public string GetUserLoginName(int UserID) {
            OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequestBody();
            inValue.Body.UserID = UserID;
            OmniBOM.ValbenoSystemWebServices.GetUserLoginNameResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetUserLoginName(inValue);
            return retVal.Body.GetUserLoginNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetUserEmailResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetUserEmail(OmniBOM.ValbenoSystemWebServices.GetUserEmailRequest request) {
            return base.Channel.GetUserEmail(request);
        }
        
        public string GetUserEmail(int UserID) {
            OmniBOM.ValbenoSystemWebServices.GetUserEmailRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetUserEmailRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetUserEmailRequestBody();
            inValue.Body.UserID = UserID;
            OmniBOM.ValbenoSystemWebServices.GetUserEmailResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetUserEmail(inValue);
            return retVal.Body.GetUserEmailResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetUserBusinessUnit(OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequest request) {
            return base.Channel.GetUserBusinessUnit(request);
        }
        
        public string GetUserBusinessUnit(int UserID) {
            OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequestBody();
            inValue.Body.UserID = UserID;
            OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetUserBusinessUnit(inValue);
            return retVal.Body.GetUserBusinessUnitResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.GetUserAttributeResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.GetUserAttribute(OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequest request) {
            return base.Channel.GetUserAttribute(request);
        }
        
        public string GetUserAttribute(int UserID, string AttributeName) {
            OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequest inValue = new OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequestBody();
            inValue.Body.UserID = UserID;
            inValue.Body.AttributeName = AttributeName;
            OmniBOM.ValbenoSystemWebServices.GetUserAttributeResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).GetUserAttribute(inValue);
            return retVal.Body.GetUserAttributeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateProjectTask(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequest request) {
            return base.Channel.UpdateProjectTask(request);
        }
        
        public string UpdateProjectTask(string ProjectName, string TaskName, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequestBody();
            inValue.Body.ProjectName = ProjectName;
            inValue.Body.TaskName = TaskName;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateProjectTask(inValue);
            return retVal.Body.UpdateProjectTaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateProjectTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequest request) {
            return base.Channel.UpdateProjectTaskIndex(request);
        }
        
        public string UpdateProjectTaskIndex(string ProjectName, int TaskIndex, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequestBody();
            inValue.Body.ProjectName = ProjectName;
            inValue.Body.TaskIndex = TaskIndex;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateProjectTaskIndex(inValue);
            return retVal.Body.UpdateProjectTaskIndexResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateChangeTask(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequest request) {
            return base.Channel.UpdateChangeTask(request);
        }
        
        public string UpdateChangeTask(string ChangeNumber, string TaskName, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequestBody();
            inValue.Body.ChangeNumber = ChangeNumber;
            inValue.Body.TaskName = TaskName;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateChangeTask(inValue);
            return retVal.Body.UpdateChangeTaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateChangeTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequest request) {
            return base.Channel.UpdateChangeTaskIndex(request);
        }
        
        public string UpdateChangeTaskIndex(string ChangeNumber, int TaskIndex, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequestBody();
            inValue.Body.ChangeNumber = ChangeNumber;
            inValue.Body.TaskIndex = TaskIndex;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateChangeTaskIndex(inValue);
            return retVal.Body.UpdateChangeTaskIndexResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateCARTaskResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateCARTask(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequest request) {
            return base.Channel.UpdateCARTask(request);
        }
        
        public string UpdateCARTask(string CARNumber, string TaskName, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequestBody();
            inValue.Body.CARNumber = CARNumber;
            inValue.Body.TaskName = TaskName;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateCARTaskResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateCARTask(inValue);
            return retVal.Body.UpdateCARTaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateCARTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequest request) {
            return base.Channel.UpdateCARTaskIndex(request);
        }
        
        public string UpdateCARTaskIndex(string CARNumber, int TaskIndex, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequestBody();
            inValue.Body.CARNumber = CARNumber;
            inValue.Body.TaskIndex = TaskIndex;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateCARTaskIndex(inValue);
            return retVal.Body.UpdateCARTaskIndexResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateTrainingTask(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequest request) {
            return base.Channel.UpdateTrainingTask(request);
        }
        
        public string UpdateTrainingTask(string TrainingName, string TaskName, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequestBody();
            inValue.Body.TrainingName = TrainingName;
            inValue.Body.TaskName = TaskName;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateTrainingTask(inValue);
            return retVal.Body.UpdateTrainingTaskResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexResponse OmniBOM.ValbenoSystemWebServices.SystemServicesSoap.UpdateTrainingTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequest request) {
            return base.Channel.UpdateTrainingTaskIndex(request);
        }
        
        public string UpdateTrainingTaskIndex(string TrainingName, int TaskIndex, int PctComplete, string UserFullName) {
            OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequest inValue = new OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequest();
            inValue.Body = new OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequestBody();
            inValue.Body.TrainingName = TrainingName;
            inValue.Body.TaskIndex = TaskIndex;
            inValue.Body.PctComplete = PctComplete;
            inValue.Body.UserFullName = UserFullName;
            OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexResponse retVal = ((OmniBOM.ValbenoSystemWebServices.SystemServicesSoap)(this)).UpdateTrainingTaskIndex(inValue);
            return retVal.Body.UpdateTrainingTaskIndexResult;
        }
    }
}
