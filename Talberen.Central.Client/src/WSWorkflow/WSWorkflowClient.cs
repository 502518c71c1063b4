namespace Talberen.Central.Client.WSWorkflow {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class PaginationDC {
        [DataMember] public int StartIndex { get; set; }
        [DataMember] public int PageRecordCount { get; set; }
        [DataMember] public string SortBy { get; set; }
        [DataMember] public bool SortByAsc { get; set; }
        [DataMember] public string nextQueryString { get; set; }
        [DataMember] public string ProductName { get; set; }
    }

    [DataContract]
    public partial class TaskDC {
        [DataMember] public string CreatedDate { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public string PercentComplete { get; set; }
        [DataMember] public string Priority { get; set; }
        [DataMember] public string Status { get; set; }
        [DataMember] public string UniqueId { get; set; }
        [DataMember] public string WorkflowLink { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string FileName { get; set; }
        [DataMember] public string FileId { get; set; }
    }

    [DataContract]
    public partial class TaskCollectionDC {
        [DataMember] public TaskDC[] TaskList { get; set; }
        [DataMember] public string nextQueryString { get; set; }
    }

    [DataContract]
    public partial class WorkflowDC {
        [DataMember] public string WorkFlowHistory { get; set; }
    }

    [DataContract]
    public partial class WorkflowTasksCollectionDC {
        [DataMember] public TaskDC[] TaskCollection { get; set; }
        [DataMember] public WorkflowDC WorkFlow { get; set; }
    }

    [DataContract]
    public partial class ItemDC {
        [DataMember] public Dictionary<string, object> Properties { get; set; }
    }

    [DataContract]
    public partial class ItemCollectionDC {
        [DataMember] public ItemDC[] ItemList { get; set; }
        [DataMember] public int TotalCount { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSWorkflowClient : System.ServiceModel.ClientBase<IWSWorkflow>, IWSWorkflow {
        public WSWorkflowClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public TaskCollectionDC GetUserTasks(PaginationDC paginationDC) { return base.Channel.GetUserTasks(paginationDC); }

        public bool CheckWorkFlowInProgress(string fileUrl) { return base.Channel.CheckWorkFlowInProgress(fileUrl); }

        public WorkflowTasksCollectionDC GetItemWorkFLowAndTask(string fileURL) { return base.Channel.GetItemWorkFLowAndTask(fileURL); }

        public ItemCollectionDC GetFileList(string folderUrl, PaginationDC paginationDC, string[] filterOnContentType) { return base.Channel.GetFileList(folderUrl, paginationDC, filterOnContentType); }

        public WorkflowTasksCollectionDC GetItemWorkFLowAndTaskWithId(Guid fileId) { return base.Channel.GetItemWorkFLowAndTaskWithId(fileId); }

        public bool UpdatePropWithoutVersioning(Guid fileId, Dictionary<string, object> properties) { return base.Channel.UpdatePropWithoutVersioning(fileId, properties); }

        public bool UpdatePropWithoutVersioningByFileUrl(string fileUrl, Dictionary<string, object> properties) { return base.Channel.UpdatePropWithoutVersioningByFileUrl(fileUrl, properties); }

        public void GrantPermissionsonListItem(string pstrFileURL) { base.Channel.GrantPermissionsonListItem(pstrFileURL); }

        public WorkflowDC GetItemWorkFLow(string fileUrl) { return base.Channel.GetItemWorkFLow(fileUrl); }

        public TaskDC[] GetItemTask(string fileUrl) { return base.Channel.GetItemTask(fileUrl); }

        public Guid GetListIdFromFileId(Guid fileId) { return base.Channel.GetListIdFromFileId(fileId); }
    }
}
