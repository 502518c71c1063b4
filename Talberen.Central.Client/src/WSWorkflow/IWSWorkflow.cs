namespace Talberen.Central.Client.WSWorkflow {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSWorkflow.IWSWorkflow")]
    public interface IWSWorkflow {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetUserTasks", ReplyAction="http://tempuri.org/IWSWorkflow/GetUserTasksResponse")]
        Talberen.Central.Client.WSWorkflow.TaskCollectionDC GetUserTasks(Talberen.Central.Client.WSWorkflow.PaginationDC paginationDC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/CheckWorkFlowInProgress", ReplyAction="http://tempuri.org/IWSWorkflow/CheckWorkFlowInProgressResponse")]
        bool CheckWorkFlowInProgress(string fileUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetItemWorkFLowAndTask", ReplyAction="http://tempuri.org/IWSWorkflow/GetItemWorkFLowAndTaskResponse")]
        Talberen.Central.Client.WSWorkflow.WorkflowTasksCollectionDC GetItemWorkFLowAndTask(string fileURL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetFileList", ReplyAction="http://tempuri.org/IWSWorkflow/GetFileListResponse")]
        Talberen.Central.Client.WSWorkflow.ItemCollectionDC GetFileList(string folderUrl, Talberen.Central.Client.WSWorkflow.PaginationDC paginationDC, string[] filterOnContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetItemWorkFLowAndTaskWithId", ReplyAction="http://tempuri.org/IWSWorkflow/GetItemWorkFLowAndTaskWithIdResponse")]
        Talberen.Central.Client.WSWorkflow.WorkflowTasksCollectionDC GetItemWorkFLowAndTaskWithId(System.Guid fileId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/UpdatePropWithoutVersioning", ReplyAction="http://tempuri.org/IWSWorkflow/UpdatePropWithoutVersioningResponse")]
        bool UpdatePropWithoutVersioning(System.Guid fileId, System.Collections.Generic.Dictionary<string, object> properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/UpdatePropWithoutVersioningByFileUrl", ReplyAction="http://tempuri.org/IWSWorkflow/UpdatePropWithoutVersioningByFileUrlResponse")]
        bool UpdatePropWithoutVersioningByFileUrl(string fileUrl, System.Collections.Generic.Dictionary<string, object> properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GrantPermissionsonListItem", ReplyAction="http://tempuri.org/IWSWorkflow/GrantPermissionsonListItemResponse")]
        void GrantPermissionsonListItem(string pstrFileURL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetItemWorkFLow", ReplyAction="http://tempuri.org/IWSWorkflow/GetItemWorkFLowResponse")]
        Talberen.Central.Client.WSWorkflow.WorkflowDC GetItemWorkFLow(string fileUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetItemTask", ReplyAction="http://tempuri.org/IWSWorkflow/GetItemTaskResponse")]
        Talberen.Central.Client.WSWorkflow.TaskDC[] GetItemTask(string fileUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSWorkflow/GetListIdFromFileId", ReplyAction="http://tempuri.org/IWSWorkflow/GetListIdFromFileIdResponse")]
        System.Guid GetListIdFromFileId(System.Guid fileId);
    }
}
