namespace CADKit.ValbenoSystemWebServices {
    using System.Data;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Valbeno.WebServices", ConfigurationName="ValbenoSystemWebServices.SystemServicesSoap")]
    public interface SystemServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetApplicationVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetApplicationVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/ExpandRefdes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ExpandRefdes(string strRefdes);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/CondenseRefdes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CondenseRefdes(string strRefdes);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetConnectionData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetConnectionData(int DocServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetNextAutoNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetNextAutoNumber(int nObjectType, string strClassType, string strClassCategory, string strStartAtPartNumber, string strAutoNumberGroup, bool bCacheNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserID(string Name);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserFullName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserFullName(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserLoginName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserLoginName(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserEmail(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserBusinessUnit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserBusinessUnit(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetUserAttribute", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserAttribute(int UserID, string AttributeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateProjectTask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateProjectTask(string ProjectName, string TaskName, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateProjectTaskIndex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateProjectTaskIndex(string ProjectName, int TaskIndex, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateChangeTask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateChangeTask(string ChangeNumber, string TaskName, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateChangeTaskIndex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateChangeTaskIndex(string ChangeNumber, int TaskIndex, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateCARTask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateCARTask(string CARNumber, string TaskName, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateCARTaskIndex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateCARTaskIndex(string CARNumber, int TaskIndex, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateTrainingTask", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateTrainingTask(string TrainingName, string TaskName, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateTrainingTaskIndex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateTrainingTaskIndex(string TrainingName, int TaskIndex, int PctComplete, string UserFullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateItemAttribute", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateItemAttribute(string strItemPartNumber, string strRev, string strAttributeName, string strAttributeValue, string strUserID, string strTool);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/UpdateItemDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateItemDocument(string strChangeNumber, string strItemPartNumber, string strNewRev, int nIsVaulted, string strFileURL, string strTitle, string strType, string strVaultName, string strVersion, string strNotes, string strKeywords, string strMatchOnField, string strUserID, string strTool);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetItemDocumentNextVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetItemDocumentNextVersion(string strItemPartNumber, string strFileURL, string strTitle, string strType, string strVaultName, string strMatchOnField, string strUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Valbeno.WebServices/GetRequiredFields", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DataTable GetRequiredFields(int nObjectType, string strObjectType, string strObjectCategory, string strUserID);
    }
}
