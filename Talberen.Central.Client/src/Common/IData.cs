/*
 * Plain interfaces that describe users, roles, SharePoint libraries, items and files, workflow
 * tasks, policies and SAP server data for code outside the service layer. Global registers maps
 * that fill these from the service data contracts and SharePoint client objects, and maps some of
 * them back into contracts. Nested members are typed as other interfaces here, such as a policy's
 * server configuration or a credential's server configuration. Each of those needs its own
 * interface map so that a concrete class can be built for it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Talberen.Central.Client.Common
{
    /// <summary>
    /// The name and URL members have only getters, so code holding this interface cannot change
    /// them; only RoleCollection and SiteLang can be set through it.
    /// </summary>
    public interface ILoggedInUser
    {
        string UserLoginName { get; }
        string UserEnteredName { get; }
        string WebServerRelativeUrl { get; }
        /// <summary>
        /// Global's map from LoggedInUserDC does not fill this, because that contract carries no
        /// role list.
        /// </summary>
        IEnumerable<IRole> RoleCollection { get; set; }
        uint SiteLang { get; set; }
    }

    public interface IRole
    {
        int RoleId { get; set; }
        string RoleName { get; set; }
        string RoleDescription { get; set; }
    }

    public interface IContentType
    {
        string Name { get; set; }
        string Id { get; set; }
    }

    public interface IDocumentLibrary
    {
        string Title { get; set; }
        string Id { get; set; }
        string ServerRelativeUrl { get; set; }
        /// <summary>
        /// Typed as a list so that content types can be added after the library itself has been
        /// mapped.
        /// </summary>
        IList<IContentType> ContentTypes { get; set; }
    }

    public interface IDefault
    {
        int UserSettingId { get; set; }
        string UserLoginName { get; set; }
        string Value { get; set; }
        string ProductName { get; set; }
    }

    public interface IScriptPublish
    {
        string ProductName { get; set; }
        string SapSystem { get; set; }
        string SapClient { get; set; }
        string SapUser { get; set; }
        string ServiceName { get; set; }
        string ServiceDescription { get; set; }
        /// <summary>
        /// Holds the whole script as bytes in memory, unlike IFile, which exposes a Stream.
        /// </summary>
        byte[] FileStream { get; set; }
        string FilePath { get; set; }
        bool OverwriteEnabled { get; set; }
        bool GenerateAsyncMethods { get; set; }
        bool EnableCache { get; set; }
        int CacheTimeout { get; set; }
        string SystemUsageLevel { get; set; }
    }

    public interface IPolicy
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid SiteIdentifier { get; set; }
        /// <summary>XML rules of the product (TRANSACTION or QUERY).</summary>
        string PolicyRule { get; set; }
        bool ServerType { get; set; }
        string CreatedBy { get; set; }
        string TimeZoneId { get; set; }
        DateTime CreatedOn { get; set; }
        string ModifiedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        ISapServerConfiguration SapServerConfiguration { get; set; }
        IServerTypeMaster ServerTypeMaster { get; set; }
        IEnumerable<IPolicySchedule> PolicySchedules { get; set; }
    }

    public interface IPolicySchedule
    {
        int AccessType { get; set; }
        int Month { get; set; }
        long Day { get; set; }
        DateTime TimeFrom { get; set; }
        DateTime TimeTo { get; set; }
    }

    public interface ITask
    {
        /// <summary>
        /// All task members are strings, copied as text from TaskDC; no date or number parsing
        /// happens when they are mapped.
        /// </summary>
        string CreatedDate { get; set; }
        string Id { get; set; }
        string PercentComplete { get; set; }
        string Priority { get; set; }
        string Status { get; set; }
        string UniqueId { get; set; }
        string WorkflowLink { get; set; }
        string Title { get; set; }
        string FileName { get; set; }
        string FileId { get; set; }
    }

    public interface ITaskCollection
    {
        /// <summary>
        /// To fetch the next page, put this token back into Pagination.nextQueryString; Global maps
        /// Pagination onto PaginationDC by matching member names.
        /// </summary>
        IEnumerable<ITask> TaskList { get; set; }
        /// <summary>Paging token of the next page; empty on the last page.</summary>
        string nextQueryString { get; set; }
    }

    public interface IWorkflow
    {
        string WorkFlowHistory { get; set; }
    }

    public interface IWorkflowTasks
    {
        IEnumerable<ITask> TaskCollection { get; set; }
        IWorkflow WorkFlow { get; set; }
    }

    public interface IItem
    {
        /// <summary>
        /// Values are typed object, so callers must cast each field value themselves.
        /// </summary>
        Dictionary<string, object> Properties { get; set; }
        IContentType contentType { get; set; }
    }

    public interface IFile
    {
        Dictionary<string, object> DocumentProps { get; set; }
        /// <summary>
        /// Filled by a different map than DocumentProps and contentType; mapping a ListItem and
        /// then a FileInformation into the same File object gives it both.
        /// </summary>
        Stream FileStream { get; set; }
        IContentType contentType { get; set; }
    }

    public interface IItemCollection
    {
        List<IItem> ItemList { get; set; }
        /// <summary>
        /// Copied from the service's TotalCount as sent, not counted from ItemList.
        /// </summary>
        int TotalCount { get; set; }
    }

    public interface ISiteConfiguration
    {
        string Value { get; set; }
    }

    /// <summary>
    /// Referenced elsewhere by this exact spelling, including FarmConfiguration and the map
    /// registrations.
    /// </summary>
    public interface IFarmConfiguarion
    {
        string Value { get; set; }
    }

    public interface IServerConfiguration
    {
        /// <summary>Address of the publishing server: "url[;spn=..][;upn=..][;timeout=..][;basic]".</summary>
        string ConfigurationUrl { get; set; }
    }

    public interface IServerTypeMaster
    {
        int ServerTypeId { get; set; }
        string Description { get; set; }
    }

    public interface ISapServerConfiguration
    {
        /// <summary>
        /// Global maps this type in both directions: from SapServerConfigurationDC when reading and
        /// back into it when saving.
        /// </summary>
        int SAPServerConfigId { get; set; }
        string Description { get; set; }
        string SystemId { get; set; }
        string Client { get; set; }
        string SystemName { get; set; }
        string LogonType { get; set; }
        string AppServerAddress { get; set; }
        string SystemNumber { get; set; }
        string MsgServerGroup { get; set; }
        string MsgServerAddress { get; set; }
        string RouterString { get; set; }
        string Language { get; set; }
        IServerTypeMaster ServerTypeMaster { get; set; }
    }

    public interface ISapCredential
    {
        int SapCredentialId { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// Carried as a plain string in both directions of the credential map.
        /// </summary>
        string Password { get; set; }
        ISapServerConfiguration SapServerConfiguration { get; set; }
    }
}
