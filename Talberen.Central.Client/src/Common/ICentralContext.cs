/*
 * Contract for a client of the Central server. Login receives an ILoginInfo and Logout ends the
 * session; most other members take no login argument. The exceptions are GetFarmConfiguration and
 * GetAllSites, which take an ILoginInfo of their own. Many operations come in pairs that name the
 * same document in two ways: by a URL, or by a library Guid and a file Guid. Paged reads take a
 * Pagination that is optional or null by default.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Talberen.Central.Client.Common
{
    /// <summary>
    /// What a consumer of the Central document server calls: sign-in, documents and their
    /// metadata, workflow, site/farm configuration, policies, SAP servers and publishing.
    /// </summary>
    public interface ICentralContext
    {
        ILoggedInUser CurrentUser { get; }
        void Login(ILoginInfo loginInfo);
        void Logout();
        IDefault GetUserDefaults(string ProductName);
        void SaveUserDefaults(IDefault Default);
        IEnumerable<IPolicy> GetPoliciesForUser(string productName, string sapSystemId, string sapClientId);
        /// <summary>
        /// Both parameters may be omitted; what null means for them is left to the implementation.
        /// </summary>
        IEnumerable<IDocumentLibrary> GetDocumentLibraries(Pagination pagination = null, IEnumerable<IContentType> ContentTypes = null);
        IFile GetDocument(Uri documentUrl);
        /// <summary>
        /// Overload of the URL form that names the document by library Guid and file Guid instead.
        /// </summary>
        IFile GetDocument(Guid DocumentLibtitle, Guid fileId);
        IItem GetDocumentProperties(Uri documentUrl);
        IItem GetDocumentProperties(Guid DocumentLibId, Guid fileId);
        /// <summary>
        /// The params filter follows an optional parameter, so a call with filters must give
        /// pagination first, for example GetItems(url, null, "Document").
        /// </summary>
        IItemCollection GetItems(Uri documentLibraryUrl, Pagination pagination = null, params string[] filterOnContentType);
        void UploadDocument(Stream zipdocument);
        /// <summary>
        /// Has the same parameters as SaveDocument; the two differ only by name here.
        /// </summary>
        void UploadDocument(string fileURL, FileStream fileStream, Dictionary<string, object> documentProps, Guid pguidListID);
        void SaveDocument(string fileURL, FileStream fileStream, Dictionary<string, object> documentProps, Guid pguidListID);
        void SetDocumentMetaInfo(string documentUrl, Dictionary<string, object> documentProps);
        void CheckoutDocument(string documentUrl);
        void CheckInDocument(string documentUrl);
        /// <summary>
        /// Returns a bool; the string overload below names the file by URL instead of by Guid.
        /// </summary>
        bool UpdatePropWithoutVersioning(Guid fileId, Dictionary<string, object> properties);
        bool UpdatePropWithoutVersioning(string fileUrl, Dictionary<string, object> properties);
        ITaskCollection GetCurrentUserTasks(Pagination pagination);
        bool CheckWorkFlowInProgress(string fileUrl);
        IWorkflow GetItemWorkflow(string fileUrl);
        IEnumerable<ITask> GetItemTask(string fileUrl);
        IWorkflowTasks GetItemWorkflowAndTasks(string fileUrl);
        IWorkflowTasks GetItemWorkflowAndTasks(Guid fileId);
        ISiteConfiguration GetSiteConfiguration(string ConfigurationKey);
        /// <summary>
        /// Takes its own ILoginInfo instead of relying on a prior Login.
        /// </summary>
        IFarmConfiguarion GetFarmConfiguration(ILoginInfo loginInfo, string configurationKey);
        IEnumerable<string> GetAllSites(ILoginInfo loginInfo);
        string GetServerCurrentTimeInUTC();
        IEnumerable<ISapServerConfiguration> GetSapServers();
        ISapServerConfiguration GetSapServer(string SystemID, string Client);
        void SaveSapServer(ISapServerConfiguration sapServerConfiguration);
        void DeleteSapServer(ISapServerConfiguration sapServerConfiguration);
        IEnumerable<IServerTypeMaster> GetIServerTypeMaster();
        IEnumerable<ISapCredential> GetUserSapCredentials();
        void SaveSapCredential(ISapCredential sapCredential);
        void DeleteSapCredentials(ISapCredential sapCredential);
        string PublishWebService(IScriptPublish scriptPublish);
        string GetAuthorizationHeader();
        /// <summary>
        /// The one lower-case member name; callers must use it exactly as spelled.
        /// </summary>
        string getServiceUrl();
    }
}
