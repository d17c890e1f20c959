namespace OmniBOM.ValbenoSystemWebServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Valbeno.WebServices", ConfigurationName="ValbenoSystemWebServices.SystemServicesSoap")]
    public interface SystemServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetApplicationVersion", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetApplicationVersionResponse GetApplicationVersion(OmniBOM.ValbenoSystemWebServices.GetApplicationVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/ExpandRefdes", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.ExpandRefdesResponse ExpandRefdes(OmniBOM.ValbenoSystemWebServices.ExpandRefdesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/CondenseRefdes", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.CondenseRefdesResponse CondenseRefdes(OmniBOM.ValbenoSystemWebServices.CondenseRefdesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetConnectionData", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetConnectionDataResponse GetConnectionData(OmniBOM.ValbenoSystemWebServices.GetConnectionDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetNextAutoNumber", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberResponse GetNextAutoNumber(OmniBOM.ValbenoSystemWebServices.GetNextAutoNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserID", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetUserIDResponse GetUserID(OmniBOM.ValbenoSystemWebServices.GetUserIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserFullName", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetUserFullNameResponse GetUserFullName(OmniBOM.ValbenoSystemWebServices.GetUserFullNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserLoginName", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetUserLoginNameResponse GetUserLoginName(OmniBOM.ValbenoSystemWebServices.GetUserLoginNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserEmail", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetUserEmailResponse GetUserEmail(OmniBOM.ValbenoSystemWebServices.GetUserEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserBusinessUnit", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitResponse GetUserBusinessUnit(OmniBOM.ValbenoSystemWebServices.GetUserBusinessUnitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserAttribute", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.GetUserAttributeResponse GetUserAttribute(OmniBOM.ValbenoSystemWebServices.GetUserAttributeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateProjectTask", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskResponse UpdateProjectTask(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateProjectTaskIndex", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexResponse UpdateProjectTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateProjectTaskIndexRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateChangeTask", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskResponse UpdateChangeTask(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateChangeTaskIndex", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexResponse UpdateChangeTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateChangeTaskIndexRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateCARTask", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateCARTaskResponse UpdateCARTask(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateCARTaskIndex", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexResponse UpdateCARTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateCARTaskIndexRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateTrainingTask", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskResponse UpdateTrainingTask(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateTrainingTaskIndex", ReplyAction="*")]
        OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexResponse UpdateTrainingTaskIndex(OmniBOM.ValbenoSystemWebServices.UpdateTrainingTaskIndexRequest request);
    }
}
