/*
 * Holds one user's session against SharePoint and the central web services, and sends each request
 * to the adaptor that handles it. Login fills LoginInfo and CurrentUser. Document calls then use
 * SharePointAdapter or SharePointProxy, built from LoginInfo.SharePointAuthentication. Workflow,
 * SAP server, credential, policy, role and site-configuration calls use adaptors built from
 * LoginInfo.CentralAuthentication. Login also writes the central application URL into
 * CentralAuthentication.InternalUrl, and that same object reaches every later central adaptor.
 * GetAllSites and GetFarmConfiguration take a caller's ILoginInfo instead, so they can run before
 * Login.
 */
using AutoMapper;
using log4net;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Facade over the SharePoint, workflow, SAP server and policy adaptors. Every call builds a
    /// new adaptor from the stored login info, and most wrap failures as BusinessException after
    /// logging. Login must succeed first; methods that skip EnsureLoggedIn fail with a
    /// NullReferenceException, wrapped the same way, when called before login.
    /// </summary>
    internal class CentralContext : ICentralContext
    {
        /// <summary>
        /// Created once per type and shared by every instance. GetCurrentMethod runs inside this
        /// class's static initializer, so the logger is named after CentralContext.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null until a Login call completes every step, and EnsureLoggedIn reads null as not
        /// logged in. It carries two separate credentials: SharePointAuthentication goes to
        /// document calls, and CentralAuthentication, whose InternalUrl Login has already filled,
        /// goes to the central adaptors.
        /// </summary>
        private ILoginInfo LoginInfo { get; set; }
        /// <summary>
        /// Holds the object SharePointAdapter.Authticate returned; CurrentUser points to the same
        /// object. It is assigned as soon as authentication succeeds. A Login that fails at a later
        /// step therefore still replaces it and CurrentUser, while LoginInfo keeps its previous
        /// value.
        /// </summary>
        private ServiceContext ServiceContext { get; set; }
       
        public CentralContext()
        {
            // Runs on every construction, before any method of this instance can build an adaptor.
            Global.AutoMap();
        }

        /// <summary>
        /// Guard used by most central-service methods. Callers run it inside their own try blocks.
        /// Its BusinessException is therefore caught, logged and rethrown as a new
        /// BusinessException with the same "InvalidAuthentication" message, so the caller still
        /// sees that text.
        /// </summary>
        private void EnsureLoggedIn()
        {
            if (this.LoginInfo == null)
            {
                throw new BusinessException("InvalidAuthentication");
            }
        }

        public void Logout()
        {
            return;
        }

        #region IDefault Methods

        /// <summary>
        /// Calls no EnsureLoggedIn; before login this fails with a wrapped
        /// NullReferenceException instead of "InvalidAuthentication".
        /// </summary>
        public IDefault GetUserDefaults(string ProductName)
        {
            try
            {
                // Each time part comes from its own DateTime.Now read and is joined into the
                // message text. The same timing pattern appears in most entry and exit log lines
                // of this class.
                log.Debug("CENTRAL: Entering Get User Defaults." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                // Built from CentralAuthentication, so the request goes to the central service at
                // the InternalUrl that Login stored, not to SharePoint directly.
                SiteConfigurationAdapter siteConfigurationAdapter = new SiteConfigurationAdapter(this.LoginInfo.CentralAuthentication);
                return siteConfigurationAdapter.GetUserDefaults(ProductName);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                // The new BusinessException takes the caught exception's message and that
                // exception's InnerException, not the caught exception itself. The full exception,
                // stack trace included, appears only in the log line above. Every catch block in
                // this class has this shape, so the message text is what callers can rely on.
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Gets the policies for the current login user.
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="sapSystemId"></param>
        /// <param name="sapClientId"></param>
        /// <returns></returns>
        public IEnumerable<IPolicy> GetPoliciesForUser(string productName, string sapSystemId, string sapClientId)
        {
            try
            {
                log.Debug("CENTRAL: Entering Get Polices for User." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Stays null when productName matches neither case, and the method then returns
                // null, not an empty sequence.
                IEnumerable<IPolicy> policies = null;

                // Called before the adaptor is built, so an unauthenticated call fails with
                // "InvalidAuthentication" rather than a NullReferenceException.
                EnsureLoggedIn();

                PoliciesAdaptor policiesAdaptor = new PoliciesAdaptor(this.LoginInfo.CentralAuthentication); 
                // The string switch matches exactly and is case-sensitive. "TRANSACTION" and
                // "QUERY" are the only recognised values. "transaction", an empty string or null
                // match no case and do not throw, so the call returns null without contacting the
                // policy service.
                switch (productName)
                {
                    // sapSystemId and sapClientId are passed through unchanged for the transaction
                    // policies.
                    case "TRANSACTION": { policies = policiesAdaptor.GetUserPoliciesTX(sapSystemId, sapClientId); break; }
                    // Same arguments, but for the query policies; only one of the two adaptor
                    // calls ever runs per request.
                    case "QUERY": { policies = policiesAdaptor.GetUserPoliciesQS(sapSystemId, sapClientId); break; }
                }
                log.Debug("CENTRAL: Exiting Get Polices for User." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Returns the adaptor's sequence as it came back; a lazy sequence would only be
                // enumerated by the caller, outside this try block.
                return policies;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public void SaveUserDefaults(IDefault Default)
        {
            try
            {
                // Calls no EnsureLoggedIn. Before Login the failure is the NullReferenceException
                // from reading LoginInfo, wrapped as BusinessException, not
                // "InvalidAuthentication".
                var siteConfigurationAdapter = new SiteConfigurationAdapter(this.LoginInfo.CentralAuthentication);
                siteConfigurationAdapter.SaveUserDefaults(Default);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        #endregion
        /// <summary>
        /// Login sets this to the authenticated ServiceContext and then fills its RoleCollection
        /// from RolesAdaptor. It has no value before Login, and the private setter lets only this
        /// class replace it.
        /// </summary>
        public ILoggedInUser CurrentUser
        {
            get;
            private set;
        }
        public void Login(ILoginInfo loginInfo)
        {
            try
            {
                // Login mutates the caller's loginInfo in place: DomainName,
                // CentralAuthentication.InternalUrl and, for Windows or claims authentication,
                // WebServerRelativeUrl. These changes remain even if a later step throws. A null
                // loginInfo throws on the DomainName assignment and is wrapped like any other
                // failure.
                log.Debug("CENTRAL: Login: Started " + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                // Extracting domain from IIS if it exists there, otherwise the request won't contain any details about domains 
                loginInfo.SharePointAuthentication.DomainName = OfflineFilesWS.OfflineFilesWSHelper.GetDomain();

                // Runs after DomainName has been overwritten with the value from
                // OfflineFilesWSHelper.GetDomain. The validator therefore sees that domain, not
                // the one the caller supplied.
                ValidationManager.Validate(loginInfo);
                // This adapter is kept for the rest of Login, because the same authenticated
                // SharePoint connection also supplies the central application URL below.
                SharePointAdapter spAdaptor = new SharePointAdapter(loginInfo.SharePointAuthentication);
                // The only step that authenticates the user against SharePoint. If it throws,
                // nothing in this context has changed yet except the caller's DomainName.
                this.ServiceContext = spAdaptor.Authticate();
                log.Debug("CENTRAL: User Authenticated COM " + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // From here on CurrentUser reflects the new user. A failure in the URL lookup or
                // the role fetch leaves CurrentUser set while LoginInfo stays at its earlier
                // value.
                CurrentUser = this.ServiceContext;

                // Get Central Url from sharepoint Central Application
              
                loginInfo.CentralAuthentication.InternalUrl = spAdaptor.GetCentralApplicationUrl();
                // Copies the web's server-relative URL from the authenticated user onto the
                // SharePoint authentication object, for WindowsAuthentication and
                // ClaimsAuthentication only. Other authentication types keep whatever value they
                // already held. By this point CentralAuthentication already carries the
                // InternalUrl fetched just above.
                if (loginInfo.SharePointAuthentication is WindowsAuthentication)
                {
                    ((WindowsAuthentication)loginInfo.SharePointAuthentication).WebServerRelativeUrl=  CurrentUser.WebServerRelativeUrl;
                }
                else if (loginInfo.SharePointAuthentication is ClaimsAuthentication)
                {
                    ((ClaimsAuthentication)loginInfo.SharePointAuthentication).WebServerRelativeUrl = CurrentUser.WebServerRelativeUrl;
                }
                log.Debug("CENTRAL: Central Website Url fetched Form office 365 site app  to call web servicesHour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // If no user object came back, Login returns normally. It fetches no roles and
                // does not assign LoginInfo, so guarded methods keep throwing
                // "InvalidAuthentication" afterwards.
                if (CurrentUser == null)
                {
                    return;
                }
                // The role request is the first central-service call. It uses
                // CentralAuthentication, which by now holds the InternalUrl taken from SharePoint.
                RolesAdaptor roleAdp = new RolesAdaptor(loginInfo.CentralAuthentication);
                // Roles are stored on the user object itself, so anyone holding CurrentUser sees
                // them once this line completes.
                CurrentUser.RoleCollection = roleAdp.GetRoles();
                log.Debug("CENTRAL: Central token authentication done and Roles Fetched ");
                // LoginInfo is assigned only after authentication, URL lookup and role fetch all
                // succeed, so a failed login leaves the context unauthenticated and
                // EnsureLoggedIn keeps rejecting calls.
                this.LoginInfo = loginInfo;
                log.Debug("CENTRAL: Login: Success");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Consumer can list all document libraries uploaded in jobs library site
        /// </summary>
        /// <param name="pagination"></param>
        /// <returns></returns>
        public IEnumerable<IDocumentLibrary> GetDocumentLibraries(Pagination pagination = null, IEnumerable<IContentType> ContentTypes = null)
        {
            try
            {
                // Start and end are logged at Warn as well as Debug. These bracket lines still
                // appear when the logging level filters out Debug.
                log.Warn("CENTRAL: GetDocumentLibraries: Started ");                
                log.Debug("Central: Entering Geting Document Libraries." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Calls no EnsureLoggedIn, so before Login this throws NullReferenceException,
                // which is wrapped. Only pagination reaches the adapter, and the default null is
                // passed on as null.
                SharePointAdapter adapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);
                // The list comes straight from SharePoint with the user's SharePoint credentials.
                // No central service is involved.
                IEnumerable<IDocumentLibrary> documentLibraries = adapter.GetDocumentLibararies(pagination);
                log.Debug("Central: Exiting Geting Document Libraries." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                log.Warn("CENTRAL: GetDocumentLibraries: End ");                
                return documentLibraries;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Get Dcoument and Properties Using Server Relative Url of the File
        /// </summary>
        /// <param name="documentUrl"></param>
        /// <returns></returns>
        public IFile GetDocument(Uri documentUrl)
        {

            try
            {

                log.Debug("CENTRAL: Entering Get DOcument to get Stram of file and Properties Using File Url." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);

                // Uri.ToString returns the unescaped form, so a URL containing %20 reaches the
                // adapter with a space. A null documentUrl throws here and is wrapped.
                var fileDetail = sharepointAdapter.GetDocument(documentUrl.ToString());
                log.Debug("CENTRAL: Exiting Get DOcument to get Stram of file and Properties using file url." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return fileDetail;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Get Dcoument and Properties Using List Title and Custom File Id of the File
        /// </summary>
        /// <returns></returns>
        public IFile GetDocument(Guid DocumentLibtitle, Guid fileId)
        {

            try
            {
                // Guid.Empty, for example from default(Guid), marks the library as unknown. In
                // that case the list id is first looked up from fileId through the central
                // WorkflowAdaptor. GetDocument(Guid.Empty, F) thus makes one central call to find
                // library L, then reads the document L/F from SharePoint.
                if (DocumentLibtitle == Guid.Empty)
                {
                    // The lookup uses the central credentials, while the document read below uses
                    // the SharePoint credentials, so both must be valid for this path.
                    var adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                    DocumentLibtitle = adapter.GetListIdFromFileId(fileId);
                }
                log.Debug("CENTRAL: Entering Get DOcument to get Stram of file and Properties Using File Custom FileId.");
                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);

                // Whatever id the lookup returned, Guid.Empty included, is used as is; no check on
                // it happens here.
                var fileDetail = sharepointAdapter.GetDocument(DocumentLibtitle, fileId);
                log.Debug("CENTRAL: Exiting Get DOcument to get Stram of file and Properties Using File Custom FileId.");
                return fileDetail;

            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Discovers items in document library of jobs site based on content type storing job scripts.
        /// Consumer discovers all job scripts whose name matches the name of job.
        /// </summary>
        /// <param name="documentLibraryUrl">Document library server realtive url.</param>
        /// <param name="pagination">Paging</param>
        /// <param name="filterOnContentType">List of names of content types on which data should be filter.</param>
        /// <returns></returns>
        public IItemCollection GetItems(Uri documentLibraryUrl, Pagination pagination = null, params string[] filterOnContentType)
        {
            try
            {
                log.Warn("CENTRAL: GetItems: Started ");                
                log.Debug("CENTRAL:Entering Get Items." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Checked before the adaptor is built, so an unauthenticated call fails with
                // "InvalidAuthentication" rather than a NullReferenceException.
                EnsureLoggedIn();
                // Items are listed through the central WorkflowAdaptor, not through
                // SharePointAdapter, even though the argument is a SharePoint library URL.
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // The URL goes through Uri.ToString, which gives its unescaped form. When the
                // caller passes no content-type names, the params array arrives as an empty array.
                // Only an explicit null passes null on.
                IItemCollection items = adapter.GetItems(documentLibraryUrl.ToString(), pagination, filterOnContentType);
                log.Debug("CENTRAL: Exiting GetItems ." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                log.Warn("CENTRAL: GetItems: End ");                
                return items;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        #region SAP Server Configuration

        /// <summary>
        /// Stores the given sap server configuration in user defaults of user off.
        /// Sap server configuration is only written to user new defaults file if the given user doesn't have any exsisting records
        /// in sap defaults
        /// </summary>
        /// <param name="sapServer"></param>
        public void SaveSapServer(ISapServerConfiguration sapServerConfiguration)
        {
            try
            {
                log.Debug("CENTRAL: Entering Save Sap Server." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                EnsureLoggedIn();

                // A null configuration is ignored without error. No adaptor is built and nothing
                // is saved, but the entry and exit lines are still logged.
                if (sapServerConfiguration != null)
                {
                    SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                    sapServerAdaptor.SaveSapServer(sapServerConfiguration);
                    log.Debug("Server Saved.");
                }
                log.Debug("CENTRAL: Exiting Save Sap Server." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Deletes sap server configuration from given user's off defaults and wirtes the remaning records to user off defaults new file
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sapServer"></param>
        public void DeleteSapServer(ISapServerConfiguration sapServerConfiguration)
        {
            try
            {                
                log.Debug("CENTRAL: Entering Delete Sap Server." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);                
                EnsureLoggedIn();

                // Same null rule as SaveSapServer: a null configuration returns quietly with
                // nothing deleted and no exception.
                if (sapServerConfiguration != null)
                {
                    SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                    sapServerAdaptor.DeleteSapServer(sapServerConfiguration);
                    log.Debug("Server Deleted.");
                }
                log.Debug("CENTRAL: Exiting Delete SAP Server" + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Stores the given sap server configuration in user defaults of user off.
        /// Sap server configuration is only written to user new defaults file if the given user doesn't have any exsisting records
        /// in sap defaults
        /// </summary>
        /// <param name="sapServer"></param>
        public void SaveSapCredential(ISapCredential sapCredential)
        {
            try
            {
               
                log.Debug("Save Sap Server Credentials." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                
                // Checked before any adaptor work. The "Save Sap Server Credentials." line above
                // is logged even when this guard then throws.
                EnsureLoggedIn();
                SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                // Has no null check, unlike SaveSapServer and DeleteSapCredentials. A null
                // credential is handed to SapServerAdaptor.SaveSapCredential, and that call
                // decides the outcome.
                sapServerAdaptor.SaveSapCredential(sapCredential);
                log.Debug("Credentials saved." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                log.Debug("Exiting");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Deletes sap server configuration from given user's off defaults and wirtes the remaning records to user off defaults new file
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sapServer"></param>
        public void DeleteSapCredentials(ISapCredential sapCredential)
        {
            try
            {
                log.Debug("Delete Sap Server credentials.");
                EnsureLoggedIn();
                // A null credential is skipped without error, and "Exiting" is still logged.
                if (sapCredential != null)
                {
                    SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                    sapServerAdaptor.DeleteSapCredentials(sapCredential);
                    log.Debug("Credentials Deleted.");
                }
                log.Debug("Exiting");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        //To publish web Service
        public string PublishWebService(IScriptPublish scriptPublish)
        {
            try
            {
                // Calls no EnsureLoggedIn and writes no entry log. The proxy is built from
                // CentralAuthentication, so before Login this throws NullReferenceException, which
                // is wrapped.
                BrineRioProxy adapter = new BrineRioProxy(this.LoginInfo.CentralAuthentication);
                // The returned string is passed back unchanged; this method adds no interpretation
                // of it.
                return adapter.PublishWebService(scriptPublish);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        #endregion

        public IEnumerable<ISapServerConfiguration> GetSapServers()
        {

            try
            {
                log.Debug("CENTRAL: Entering. GetSapServers " + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                IEnumerable<ISapServerConfiguration> result = null;
               
                // Checked first, so an unauthenticated call never builds a SapServerAdaptor.
                EnsureLoggedIn();
                SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                // Returns the adaptor's list as given, with no filtering, sorting or replacement
                // of null.
                result = sapServerAdaptor.GetSapServerList();

                log.Debug("CENTRAL: Exiting GetSapServers " + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                return result;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        public void UploadDocument(Stream zipdocument)
        {
            try
            {
                // Uses SharePointProxy rather than SharePointAdapter, with the SharePoint
                // credentials. It calls no EnsureLoggedIn, so before Login this throws
                // NullReferenceException, which is wrapped.
                SharePointProxy sharepointAdapter = new SharePointProxy(this.LoginInfo.SharePointAuthentication);
                // The target folder is CENTRALZipFiles under the SharePoint application URL. A
                // null ApplicationUrl throws here, before any upload starts.
                string zipfolderurl = CommonFunctions.CombineUrl(this.LoginInfo.SharePointAuthentication.ApplicationUrl.ToString(), "CENTRALZipFiles");
                // The file name is the local-time DateTime.Now.Ticks, counted in 100-nanosecond
                // units, plus ".zip", for example 638000000000000000.zip. Names sort by upload
                // time, and two uploads in the same tick get the same name.
                string zipFileURLwithfolder = CommonFunctions.CombineUrl(zipfolderurl, DateTime.Now.Ticks.ToString() + ".zip");
                // default(Guid) passes Guid.Empty as the list id, and "Central Zip Files" is
                // passed as the library title. The stream is handed over as it is; this method
                // neither rewinds nor closes it.
                sharepointAdapter.UploadFile(zipdocument, default(Guid), "Central Zip Files", zipFileURLwithfolder);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Consumer upload job script or data input file with properties.
        /// </summary>
        /// <param name="fileURL">Uri at which script is to be uploaded in document library. we need absolute path for this parameter</param>
        /// <param name="FileStream">Stream of file</param>
        /// <param name="documentProps">Properties to be written in file's row of document library</param>
        /// <param name="pguidListID">Id of content type (job scripts or data inputs) to which uploaded</param>
        public void UploadDocument(string fileURL,
            FileStream fileStream,
            Dictionary<string, object> documentProps,
            Guid pguidListID)
        {
            try
            {
                log.Warn("CENTRAL: UploadDocument: Started ");
                
                log.Debug("CENTRAL: Entering. UploadDocument O365" + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Goes straight to SharePoint with the user's SharePoint credentials. There is no
                // central call and no EnsureLoggedIn.
                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);
                // fileURL, the stream, the properties and the list id are handed over unchanged,
                // and this method does not close fileStream.
                sharepointAdapter.UploadFile(fileURL, fileStream, documentProps, pguidListID);
                log.Debug("CENTRAL: Exiting UploadDocument O365" + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                log.Warn("CENTRAL: UploadDocument: End ");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Get Sap Server Type Master
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IServerTypeMaster> GetIServerTypeMaster()
        {
            try
            {
                log.Debug("Entering.");

                IEnumerable<IServerTypeMaster> result = null;

                // Guarded like the other SAP server reads, so "InvalidAuthentication" is the error
                // before Login.
                EnsureLoggedIn();
                SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                // The adaptor's result is returned without change; the null assigned above is
                // overwritten on every path that reaches the return.
                result = sapServerAdaptor.GetIServerTypeMaster();

                log.Debug("Exiting");

                return result;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        #region Workflow 

        public ITaskCollection GetCurrentUserTasks(Pagination pagination)
        {
            try
            {
                log.Warn("CENTRAL: GetCurrentUserTasks: Started ");
                
                log.Debug("CENTRAL: Entering GetCurrentUserTasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                ITaskCollection taskCollection = null;

                // Checked before the adaptor is built, so the Warn start line is logged even for
                // an unauthenticated call that then fails.
                EnsureLoggedIn();
                WorkflowAdaptor adaptor = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // pagination is forwarded unchanged, null included; page size and position are
                // interpreted by WorkflowAdaptor.
                taskCollection = adaptor.GetCurrentUserTasks(pagination);

                log.Debug("CENTRAL: Exiting GetCurrentUserTasks" + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                log.Warn("CENTRAL: GetCurrentUserTasks: End ");
                return taskCollection;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public bool CheckWorkFlowInProgress(string fileUrl)
        {
            try
            {
                log.Debug("CENTRAL: Entering Checking if Workflow in Progress ." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Guarded, unlike the document methods. Before Login the error is
                // "InvalidAuthentication".
                EnsureLoggedIn();
                WorkflowAdaptor adaptor = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // fileUrl is a plain string and does not pass through Uri, so it reaches the
                // adaptor exactly as the caller wrote it.
                bool result = adaptor.CheckWorkFlowInProgress(fileUrl);
                log.Debug("CENTRAL: Exiting Checking if Workflow in Progress ." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return result;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }


        public IWorkflow GetItemWorkflow(string fileUrl)
        {
            try
            {
                log.Debug("Entering.");
                log.Debug("CENTRAL: Entering Geting Get Item Workflow And Tasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                // Guarded before the central adaptor is created.
                EnsureLoggedIn();
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // Fetches only the workflow. GetItemTask fetches only the tasks, and
                // GetItemWorkflowAndTasks fetches both; each is its own central call.
                var result = adapter.GetItemWorkflow(fileUrl);
                log.Debug("CENTRAL: Exiting Geting Get Item Workflow And Tasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return result;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public IEnumerable<ITask> GetItemTask(string fileUrl)
        {
            try
            {
                log.Debug("Entering.");
                log.Debug("CENTRAL: Entering Geting Get Item Workflow And Tasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                EnsureLoggedIn();
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // Calls GetItemTasks on the adaptor and returns its sequence as given.
                var itemTasks = adapter.GetItemTasks(fileUrl);
                log.Debug("CENTRAL: Exiting Geting Get Item Workflow And Tasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return itemTasks;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Get either job script or data input file and workflow and tasks attached with it.
        /// It will get data on the basis of Server Realtive Url
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        public IWorkflowTasks GetItemWorkflowAndTasks(string fileUrl)
        {
            try
            {
                log.Debug("Entering.");
                log.Debug("CENTRAL: Entering Geting Get Item Workflow And Tasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                EnsureLoggedIn();
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // Keyed by server-relative URL; the Guid overload below does the same lookup by
                // custom file id.
                var workflowTasks = adapter.GetItemWorkflowAndTasks(fileUrl);
                log.Debug("CENTRAL: Exiting Geting Get Item Workflow And Tasks." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return workflowTasks;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Get either job script or data input file and workflow and tasks attached with it.
        /// It will get data on the basis of unique Custom File Id
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public IWorkflowTasks GetItemWorkflowAndTasks(Guid fileId)
        {
            try
            {
                log.Debug("CENTRAL: Entering Geting Get Item Workflow And Tasks Using Custom FileID." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                EnsureLoggedIn();
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // Same guard, adaptor and result handling as the URL overload; only the lookup key
                // differs.
                var workflowTasks = adapter.GetItemWorkflowAndTasks(fileId);
                log.Debug("CENTRAL: Exiting Geting Get Item Workflow And Tasks Using Custom FileID." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return workflowTasks;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        #endregion

        #region - Credentials -

        public IEnumerable<ISapCredential> GetUserSapCredentials()
        {
            try
            {
                log.Debug("Entering.");
                IEnumerable<ISapCredential> lstCredentials = null;

                // Checked before the adaptor is built, so credentials are never requested without
                // a stored login.
                EnsureLoggedIn();
                SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                // Returns the stored credential list as the adaptor gives it.
                lstCredentials = sapServerAdaptor.GetUserSapCredentials();

                log.Debug("Exiting");

                return lstCredentials;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        #endregion

        public ISiteConfiguration GetSiteConfiguration(string ConfigurationKey)
        {
            try
            {
                // The key is written into the Debug message. A null key shows as nothing, because
                // string concatenation treats null as empty.
                log.Debug("CENTRAL: Entering Geting SiteConfiguration ConfigurationKey." + ConfigurationKey + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                ISiteConfiguration iSiteConfiguration = null;

                // Guarded before the adaptor is built, unlike GetUserDefaults and
                // SaveUserDefaults, which use the same adapter type without the check.
                EnsureLoggedIn();
                SiteConfigurationAdapter siteConfigurationAdapter = new SiteConfigurationAdapter(this.LoginInfo.CentralAuthentication);
                iSiteConfiguration = siteConfigurationAdapter.GetSiteConfiguration(ConfigurationKey);
                log.Debug("CENTRAL: Exiting Geting SiteConfiguration ConfigurationKey." + ConfigurationKey + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return iSiteConfiguration;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Gets Document Metadata using Document Url
        /// </summary>
        /// <param name="documentUrl"></param>
        /// <returns></returns>
        public IItem GetDocumentProperties(Uri documentUrl)
        {
            try
            {

                log.Debug("Central: Entering GetDocumentProperties Using URl." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);

                // Uri.ToString passes the unescaped form of the URL. A null documentUrl throws
                // here and is wrapped.
                var fileProps = sharepointAdapter.GetDocumentProperties(documentUrl.ToString());
                log.Debug("Central: Exiting GetDocumentProperties Using URl." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return fileProps;

            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Gets Document Metadata using custom file Id and Library Id Is not empty
        /// </summary>
        /// <param name="DocumentLibId"></param>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public IItem GetDocumentProperties(Guid DocumentLibId, Guid fileId)
        {
            try
            {
                // Same Guid.Empty rule as GetDocument(Guid, Guid). An empty library id is first
                // resolved from fileId through the central WorkflowAdaptor, then the properties
                // are read from SharePoint.
                if (DocumentLibId == Guid.Empty)
                {
                    var adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                    DocumentLibId = adapter.GetListIdFromFileId(fileId);
                }
                
                log.Debug("Central: Entering GetDocumentProperties Using custom FileId." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);

                // Reads metadata only; the lookup above runs only when the library id was empty.
                var fileProps = sharepointAdapter.GetDocumentProperties(DocumentLibId, fileId);
                log.Debug("Central: Exiting GetDocumentProperties Using custom FileId." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                return fileProps;

            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// It updates the document properties with provided Dictionary items like key ColumnName and value ColumnValue. 
        /// This method is used to not initiate the versioning of the file.
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public bool UpdatePropWithoutVersioning(Guid fileId, Dictionary<string, object> properties)
        {
            try
            {
                // Goes through the central WorkflowAdaptor by file id, not through
                // SharePointAdapter. It calls no EnsureLoggedIn, so before Login the result is a
                // wrapped NullReferenceException.
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // The bool is the adaptor's answer, returned unchanged; a false result is not
                // turned into an exception here.
                bool result = adapter.UpdatePropWithoutVersioning(fileId, properties);
                log.Debug("Exiting.");
                return result;

            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// It updates the document properties with provided Dictionary items like key ColumnName and value ColumnValue. 
        /// This method is used to not initiate the versioning of the file.
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public bool UpdatePropWithoutVersioning(string fileUrl, Dictionary<string, object> properties)
        {
            try
            {
                WorkflowAdaptor adapter = new WorkflowAdaptor(this.LoginInfo.CentralAuthentication);
                // Same as the file-id overload, but keyed by fileUrl, which is passed as the
                // caller wrote it.
                bool result = adapter.UpdatePropWithoutVersioning(fileUrl, properties);
                log.Debug("Exiting.");
                return result;

            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public ISapServerConfiguration GetSapServer(string SystemID, string Client)
        {
            try
            {
                log.Debug("CENTRAL: Entering GetSapServer." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                ISapServerConfiguration result = null;

                // Guarded, so before Login the error is "InvalidAuthentication".
                EnsureLoggedIn();
                SapServerAdaptor sapServerAdaptor = new SapServerAdaptor(this.LoginInfo.CentralAuthentication);
                // Looks up one server by SystemID and Client and returns whatever the adaptor
                // gives for a miss, unchanged.
                result = sapServerAdaptor.GetSapServer(SystemID, Client);


                log.Debug("CENTRAL: Exiting GetSapServer " + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                return result;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public void CheckoutDocument(string documentUrl)
        {
            try
            {
                log.Debug("Central: Entering CheckoutDocument." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                // Calls no EnsureLoggedIn. The adapter is created first but is used only after the
                // optional permission step.
                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);

                //if needed assigning permission to the file to allow checkout of the file (mandatory for windows authentication)

                //in actual it is not project server windows authentication but it is office 365 forms based authentication which works like windows authentication
                if (this.LoginInfo.CentralAuthentication is WindowsAuthentication)
                {
                  
                    // Runs before the checkout, and only when CentralAuthentication is a
                    // WindowsAuthentication. This WorkflowAdaptor is built from
                    // SharePointAuthentication. If granting throws, the checkout is never
                    // attempted.
                    WorkflowAdaptor workflowAdaptor = new WorkflowAdaptor(this.LoginInfo.SharePointAuthentication);
                    workflowAdaptor.GrantPermissionsonListItem(documentUrl);
                }
                // Checks out with the SharePoint credentials. For every other central
                // authentication type this is the only call made.
                sharepointAdapter.CheckoutDocument(documentUrl);
                log.Debug("Central: Exiting CheckoutDocument." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public void CheckInDocument(string documentUrl)
        {
            try
            {
                log.Debug("Central: Entering CheckInDocument." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);
                // Check-in has no permission step, unlike CheckoutDocument, and it calls no
                // EnsureLoggedIn.
                sharepointAdapter.CheckInDocument(documentUrl);
                log.Debug("Central: Exiting CheckInDocument." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public void SetDocumentMetaInfo(string documentUrl, Dictionary<string, object> documentProps)
        {
            try
            {
                log.Debug("Entering.");
                SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);
                // Writes documentProps to the document at documentUrl through SharePointAdapter.
                // Keys and values are passed unchanged, and no EnsureLoggedIn is called.
                sharepointAdapter.SetDocumentMetaInfo(documentUrl, documentProps);
                log.Debug("Exiting");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public void SaveDocument(string fileURL,
            FileStream fileStream,
            Dictionary<string, object> documentProps,
            Guid pguidListID)
        {
            try
            {
                log.Debug("Entering.");
                 SharePointAdapter sharepointAdapter = new SharePointAdapter(this.LoginInfo.SharePointAuthentication);
                 // Takes the same arguments as UploadDocument(string, FileStream, ...) but calls
                 // SharePointAdapter.SaveDocument instead of UploadFile, and logs only at Debug.
                 sharepointAdapter.SaveDocument(fileURL, fileStream, documentProps, pguidListID);
                log.Debug("Exiting");
               
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        #region - GetCentral Time In UTC-
        
        public string GetServerCurrentTimeInUTC()
        {
            try
            {

                // Calls no EnsureLoggedIn. The time comes back as a string from PoliciesAdaptor
                // and is returned exactly as given, with no parsing here.
                PoliciesAdaptor policiesAdaptor = new PoliciesAdaptor(this.LoginInfo.CentralAuthentication);
                return policiesAdaptor.GetServerCurrentTimeInUTC();
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
        #endregion

        #region Site/Farm Configuration

        /// <summary>
        /// This method returns List of all sites.
        /// </summary>
        /// <param name="loginInfo">Login information object to retrieve the sites list via it.</param>
        /// <returns></returns>
        public IEnumerable<string> GetAllSites(ILoginInfo loginInfo)
        {
            try
            {
                log.Debug("CENTRAL: Entering GetAllSites.");
                // Uses the loginInfo argument, not the stored LoginInfo, so it works before Login.
                // Token and hosted-Windows central authentication call GetAllSiteApp; any other
                // type calls GetAllSites. Both receive the same ApplicationUrl string, and a null
                // ApplicationUrl throws and is wrapped.
                SharePointAdapter sharepointAdapter = new SharePointAdapter(loginInfo.SharePointAuthentication);

                //in actual it is not project server windows authentication but it is office 365 forms based authentication and token based authnetication where 
                //server side checks them token aware which matters for sites and site will be return by getallsites which user will be authorize
                //Hence, TokenAuthentication or IsHosted  ==true for O365, 
                if (loginInfo.CentralAuthentication is ITokenAuthentication || loginInfo.CentralAuthentication is IWindowsAuthenticationHosted)
                    return sharepointAdapter.GetAllSiteApp(loginInfo.SharePointAuthentication.ApplicationUrl.ToString());
                else
                    return sharepointAdapter.GetAllSites(loginInfo.SharePointAuthentication.ApplicationUrl.ToString());
               

            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }

        public IFarmConfiguarion GetFarmConfiguration(ILoginInfo loginInfo,string configurationKey)
        {
            // Has no try/catch, so failures are neither logged nor wrapped and callers get the raw
            // exception. Like GetAllSites, it works from the caller's loginInfo and needs no prior
            // Login.
            var adapter = new SharePointAdapter(loginInfo.SharePointAuthentication);
            // The central URL is fetched from SharePoint and written into the caller's
            // CentralAuthentication. This change to loginInfo outlives the call.
            loginInfo.CentralAuthentication.InternalUrl = adapter.GetCentralApplicationUrl();
                // Built after InternalUrl is set, so the adapter receives an authentication object
                // that already carries the fetched URL.
                var siteConfigurationAdapter = new SiteConfigurationAdapter(loginInfo.CentralAuthentication);
                return siteConfigurationAdapter.GetFarmConfiguration(configurationKey);
        }

        #endregion

        #region Used For Talberen.Central.Wcf.ESSImplementation.CatalogServer

        public string GetAuthorizationHeader()
        {
            log.Debug("CENTRAL: Entering GetAuthorizationHeader." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

            // Stays empty unless one of the two branches below matches.
            string result = string.Empty;
            // Only token and hosted-Windows central authentication produce a header; any other
            // authentication type returns an empty string. Throws NullReferenceException before
            // login, because this method calls neither EnsureLoggedIn nor wraps errors in
            // BusinessException.
            if (this.LoginInfo.CentralAuthentication is ITokenAuthentication)
            {
                TokenAuthentication centralAuthentication = (TokenAuthentication)this.LoginInfo.CentralAuthentication;
                // The header is three lines joined by Environment.NewLine ("\r\n" on Windows):
                // "CentralToken: T", "SiteUrl: " plus the application URL, and "ClientMacAddress:
                // " plus ClientSignature.Value(). A null token or URL leaves nothing after its
                // label, because concatenation turns null into empty.
                result = "CentralToken: " + centralAuthentication.CentralToken
                    + Environment.NewLine + "SiteUrl: " + centralAuthentication.ApplicationUrl
                    + Environment.NewLine + "ClientMacAddress: " + ClientSignature.Value();
            }
            else if (this.LoginInfo.CentralAuthentication is IWindowsAuthenticationHosted)
            {
                // Hosted Windows authentication builds the same three-line header from its own
                // token and URL. An object implementing both interfaces takes the token branch
                // above, because that test comes first.
                WindowsAuthenticationHosted centralAuthentication = (WindowsAuthenticationHosted)this.LoginInfo.CentralAuthentication;
                result = "CentralToken: " + centralAuthentication.CentralToken
                    + Environment.NewLine + "SiteUrl: " + centralAuthentication.ApplicationUrl
                    + Environment.NewLine + "ClientMacAddress: " + ClientSignature.Value();
            }

            log.Debug("CENTRAL: Exiting GetAuthorizationHeader." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);
            return result;
        }

        #endregion

        public string getServiceUrl()
        {
            // Declared outside the try only to hold the value; the return inside the try is the
            // only way this method ends without an exception.
            string result = string.Empty;
            try
            {
                log.Debug("CENTRAL: Entering getServiceUrl." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                result = string.Empty;
                // Returns the central application URL that Login wrote into
                // CentralAuthentication.InternalUrl. Before Login, reading LoginInfo throws, and
                // the NullReferenceException is wrapped as BusinessException.
                result = this.LoginInfo.CentralAuthentication.InternalUrl;
               
                log.Debug("CENTRAL: Exiting getServiceUrl." + "Hour:" + DateTime.Now.Hour + " Minute: " + DateTime.Now.Minute + " Second: " + DateTime.Now.Second + "MiliSecond:  " + DateTime.Now.Millisecond);

                return result;
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL: " + ex.Message, ex);
                throw new BusinessException(ex.Message, ex.InnerException);
            }
        }
    }


}
