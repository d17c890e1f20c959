namespace CADKit.ValbenoSystemWebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Data;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SystemServicesSoapClient : System.ServiceModel.ClientBase<SystemServicesSoap>, SystemServicesSoap {
        
        public SystemServicesSoapClient() {
        }
        public SystemServicesSoapClient(string endpointConfigurationName)  : 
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
        
        public string GetApplicationVersion() { return Channel.GetApplicationVersion(); }
        public string ExpandRefdes(string strRefdes) { return Channel.ExpandRefdes(strRefdes); }
        public string CondenseRefdes(string strRefdes) { return Channel.CondenseRefdes(strRefdes); }
        public string GetConnectionData(int DocServer) { return Channel.GetConnectionData(DocServer); }
        public string GetNextAutoNumber(int nObjectType, string strClassType, string strClassCategory,
            string strStartAtPartNumber, string strAutoNumberGroup, bool bCacheNumber) {
            return Channel.GetNextAutoNumber(nObjectType, strClassType, strClassCategory,
                strStartAtPartNumber, strAutoNumberGroup, bCacheNumber);
        }
        public string GetUserID(string Name) { return Channel.GetUserID(Name); }
        public string GetUserFullName(int UserID) { return Channel.GetUserFullName(UserID); }
        public string GetUserLoginName(int UserID) { return Channel.GetUserLoginName(UserID); }
        public string GetUserEmail(int UserID) { return Channel.GetUserEmail(UserID); }
        public string GetUserBusinessUnit(int UserID) { return Channel.GetUserBusinessUnit(UserID); }
        public string GetUserAttribute(int UserID, string AttributeName) { return Channel.GetUserAttribute(UserID, AttributeName); }
        public string UpdateProjectTask(string ProjectName, string TaskName, int PctComplete, string UserFullName) {
            return Channel.UpdateProjectTask(ProjectName, TaskName, PctComplete, UserFullName);
        }
        public string UpdateProjectTaskIndex(string ProjectName, int TaskIndex, int PctComplete, string UserFullName) {
            return Channel.UpdateProjectTaskIndex(ProjectName, TaskIndex, PctComplete, UserFullName);
        }
        public string UpdateChangeTask(string ChangeNumber, string TaskName, int PctComplete, string UserFullName) {
            return Channel.UpdateChangeTask(ChangeNumber, TaskName, PctComplete, UserFullName);
        }
        public string UpdateChangeTaskIndex(string ChangeNumber, int TaskIndex, int PctComplete, string UserFullName) {
            return Channel.UpdateChangeTaskIndex(ChangeNumber, TaskIndex, PctComplete, UserFullName);
        }
        public string UpdateCARTask(string CARNumber, string TaskName, int PctComplete, string UserFullName) {
            return Channel.UpdateCARTask(CARNumber, TaskName, PctComplete, UserFullName);
        }
        public string UpdateCARTaskIndex(string CARNumber, int TaskIndex, int PctComplete, string UserFullName) {
            return Channel.UpdateCARTaskIndex(CARNumber, TaskIndex, PctComplete, UserFullName);
        }
        public string UpdateTrainingTask(string TrainingName, string TaskName, int PctComplete, string UserFullName) {
            return Channel.UpdateTrainingTask(TrainingName, TaskName, PctComplete, UserFullName);
        }
        public string UpdateTrainingTaskIndex(string TrainingName, int TaskIndex, int PctComplete, string UserFullName) {
            return Channel.UpdateTrainingTaskIndex(TrainingName, TaskIndex, PctComplete, UserFullName);
        }
        public string UpdateItemAttribute(string strItemPartNumber, string strRev, string strAttributeName,
            string strAttributeValue, string strUserID, string strTool) {
            return Channel.UpdateItemAttribute(strItemPartNumber, strRev, strAttributeName, strAttributeValue, strUserID, strTool);
        }
        public string UpdateItemDocument(string strChangeNumber, string strItemPartNumber, string strNewRev, int nIsVaulted,
            string strFileURL, string strTitle, string strType, string strVaultName, string strVersion, string strNotes,
            string strKeywords, string strMatchOnField, string strUserID, string strTool) {
            return Channel.UpdateItemDocument(strChangeNumber, strItemPartNumber, strNewRev, nIsVaulted, strFileURL,
                strTitle, strType, strVaultName, strVersion, strNotes, strKeywords, strMatchOnField, strUserID, strTool);
        }
        public string GetItemDocumentNextVersion(string strItemPartNumber, string strFileURL, string strTitle,
            string strType, string strVaultName, string strMatchOnField, string strUserID) {
            return Channel.GetItemDocumentNextVersion(strItemPartNumber, strFileURL, strTitle, strType, strVaultName, strMatchOnField, strUserID);
        }
        public System.Data.DataTable GetRequiredFields(int nObjectType, string strObjectType, string strObjectCategory, string strUserID) {
            return Channel.GetRequiredFields(nObjectType, strObjectType, strObjectCategory, strUserID);
        }
    }
}
