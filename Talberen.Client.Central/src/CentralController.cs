/*
 * Holds the process-wide connection to a Central site, plus the user data loaded after sign-in,
 * all reached through the lazily created singleton Instance. A caller normally sets product
 * details with SetProductInfo, signs in with Login or LaunchSubSites, then calls
 * GetUserRolesDefaultsAndTasks. That call loads configuration, roles, preferences and document
 * library ids on a background thread while a modal progress dialog is shown. The connection
 * details dictionary drives every path: its "EnterpriseLicType" entry picks one of three
 * authentication methods, and its "CentralURL", "UserName", "Password", "Domain", "Credentials"
 * and "Token" entries feed authentication objects resolved from IOCContainer. Login, the
 * authentication methods and FillData share state through objContext, objDetails, objLogin and
 * _connectionState.
 */
using log4net;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Talberen.Central.Client;
using Talberen.Central.Client.Auth;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
namespace Talberen.Client.Central
{
    /// <summary>
    /// This is the controller class for Central Common Library
    /// </summary>
    public class CentralController
    {

        #region Member Variables

        /// <summary>
        /// This variable is introduced for log4Net implementation
        /// </summary>
        /// <remarks>By Setting the App.config files we can set the Log levels & details</remarks>
        private static readonly ILog objLog = LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Private instance of the CentralController class
        /// </summary>
        private static CentralController objController = null;

        /// <summary>
        /// The central context object to be used
        /// </summary>
        public ICentralContext objContext = null;

        /// <summary>
        /// Whether the user is logged in
        /// </summary>
        public bool LoggedIn = false;

        /// <summary>
        /// Central Site Url
        /// </summary>
        private static string siteURL = string.Empty;

        /// <summary>
        /// Passing the context to the page
        /// </summary>
        public object ConextObject = null;

        /// <summary>
        /// holds product info sent by calling application
        /// </summary>
        private ProductInfo callingProductInfo;

        /// <summary>
        /// All logging information.
        /// </summary>
        public ILoginInfo objLogin;

        /// <summary>
        /// Login Details
        /// </summary>
        private LoginDetails objDetails = null;

        /// <summary>
        /// Dictionary object to contain the doc library Id & server relative URLs
        /// </summary>
        private Dictionary<string, string> _docLibIds = null;

        /// <summary>
        /// Default authentication type. It stays OnPremise unless SetAuthenticationType finds a
        /// recognised "EnterpriseLicType" entry, or an authentication method sets the type itself.
        /// </summary>
        private Constants.Authtype objAuthType = Constants.Authtype.OnPremise;

        /// <summary>
        /// object to gather all user roles
        /// </summary>
        private IEnumerable<IRole> objRoles = null;

        /// <summary>
        /// object to manages userdefaults for user
        /// </summary>
        private UserDefaults userDefaultsInstance = null;

        /// <summary>
        /// Service URL for API
        /// </summary>
        private string _servicesURL = string.Empty;


        /// <summary>
        /// backround progress process message holder
        /// </summary>
        BackGroundProgressDlg objPublishInProgress = null;

        /// <summary>
        /// Holds current UserConnection
        /// </summary>
        private ConnectionStructure _connectionState = new ConnectionStructure();

        /// <summary>
        /// Guard that makes the roles and defaults fetch run once per sign-in.
        /// GetUserRolesDefaultsAndTasks and AsyncGetRolesDoclibs set it to true, and Login resets
        /// it to false so the next call fetches again for the new user.
        /// </summary>
        bool _defaultRolesrecvd = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for initializing the context object
        /// </summary>
        private CentralController()
        {
            // Resolving the context here lets objContext be used even before Login. Login resolves
            // "CentralContext" again and stores that result.
            SetContextObject();
        }
        #endregion

        #region Common Properties

        /// <summary>
        /// Creates the single controller on first access and returns that same object afterwards.
        /// The constructor is private, so every caller shares its login state, context and cached
        /// data.
        /// </summary>
        public static CentralController Instance
        {
            get
            {
                if (objController == null)
                {
                    objController = new CentralController();
                }

                return objController;
            }
        }

        /// <summary>
        /// The site URL to access
        /// </summary>
        public string SiteURL
        {
            get
            {
                if (!siteURL.EndsWith("/"))
                    siteURL += "/";
                return siteURL;
            }
            set
            {
                // The setter applies the same rule, so after an assignment through this property
                // the stored value ends with "/".
                siteURL = value;
                if (!siteURL.EndsWith("/"))
                    siteURL += "/";
            }
        }

        /// <summary>
        /// Filled from objContext.getServiceUrl() by WindowsHostedAuth and ClaimsAuthentication
        /// after they sign in; the OnPremise path leaves it unchanged.
        /// </summary>
        public string ServiceURL
        {
            get { return _servicesURL; }
            set { _servicesURL = value; }
        }

        private bool ralnedorOnly;

        /// <summary>
        /// True only when the last Login passed a "PRODUCT" entry equal to "Central User", ignoring
        /// case; see CheckforRalnedorOnlyLicense.
        /// </summary>
        public bool RalnedorOnly
        {
            get { return ralnedorOnly; }
            set { ralnedorOnly = value; }
        }


        /// <summary>
        /// Read by Login, GetLoginInfoObject and GetLMSUrl to choose an authentication path. Set by
        /// SetAuthenticationType, and set explicitly by WindowsHostedAuth and ClaimsAuthentication.
        /// </summary>
        public Constants.Authtype AuthenticationType
        {
            get { return this.objAuthType; }
            set { this.objAuthType = value; }
        }

        /// <summary>
        /// Object to deal with user defaults
        /// </summary>
        public UserDefaults UserDefaultsInstance
        {
            // FillData clears this when the login changes and then creates a new one, so it is
            // null until roles and defaults have been fetched after sign-in.
            get { return userDefaultsInstance; }
            set { userDefaultsInstance = value; }
        }

        /// <summary>
        /// holds product info sent by calling application
        /// </summary>
        public ProductInfo CallingProductInfo
        {
            // ProductInfo is a struct, so the getter returns a copy. Changing a field on the
            // returned value does not change the stored product info; a new value must go through
            // the setter or SetProductInfo.
            get { return callingProductInfo; }
            set { callingProductInfo = value; }
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Crentral context object
        /// </summary>
        internal ICentralContext CentralContext
        {
            // Wraps the public objContext field; Login and SetContextObject also copy the context
            // into ConextObject.
            get { return this.objContext; }
            set { this.objContext = value; }
        }

        /// <summary>
        /// Login Details object
        /// </summary>
        internal LoginDetails objLoginDetails
        {
            // Each authentication method fills this with its authentication object and application
            // URL. Login then adds the user name once objContext reports a current user.
            get { return this.objDetails; }
            set { this.objDetails = value; }
        }

        /// <summary>
        /// Docent library Ids for the pages to be used
        /// </summary>
        internal Dictionary<string, string> DocLibIds
        {
            // Built on first read while _docLibIds is null. If the library query fails with a
            // non-business error, the getter may return null or a partly filled dictionary.
            get
            {
                if (this._docLibIds == null)
                {
                    SetDocLibraries();
                }
                return this._docLibIds;
            }
            set { _docLibIds = value; }
        }

        /// <summary>
        /// Taken from the current user's RoleCollection during AsyncGetRolesDoclibs.
        /// </summary>
        internal IEnumerable<IRole> objUserRoles
        {
            get { return this.objRoles; }
            set { this.objRoles = value; }
        }

        int pageRecordCount = 0;
        /// <summary>
        /// Zero until AsyncGetRolesDoclibs reads "PageRecordCount" from the assembly's .config
        /// file.
        /// </summary>
        internal int PageRecordCount
        {
            get { return this.pageRecordCount; }
            set { pageRecordCount = value; }
        }

        string fileExtensions = string.Empty;
        /// <summary>
        /// Empty until AsyncGetRolesDoclibs reads the "FileExtesnions" setting, spelled that way,
        /// from the assembly's .config file.
        /// </summary>
        internal string FileExtensions
        {
            get { return this.fileExtensions; }
            set { this.fileExtensions = value; }
        }

        string userDisplayName = string.Empty;
        public string UserDisplayName
        {
            get { return this.userDisplayName; }
            set { this.userDisplayName = value; }
        }

        /// <summary>
        /// Builds the authentication pair for the connection details without signing in. It never
        /// calls objContext.Login and never changes the objLogin field, because the local variable
        /// of the same name shadows that field.
        /// </summary>
        public ILoginInfo GetLoginInfoObject(Dictionary<string, object> ConnectionDetails)
        {
            // When the authentication type matches none of the cases, this first resolved object
            // is returned, so the result then carries no authentication.
            ILoginInfo objLogin =
                (ILoginInfo)IOCContainer.Container["LoginInfo"];
            // Changes AuthenticationType only when the dictionary holds a recognised
            // "EnterpriseLicType". Otherwise the type left by an earlier call, or the OnPremise
            // default, decides the branch.
            SetAuthenticationType(ConnectionDetails);
            switch (this.AuthenticationType)
            {
                case Constants.Authtype.OnPremise:
                    IWindowsAuthentication windowsAuthentication = WindowsOnPremiseAuth(ConnectionDetails);
                    objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
                    // OnPremise puts one Windows authentication object on both the
                    // CentralAuthentication and SharePointAuthentication sides.
                    objLogin.CentralAuthentication = windowsAuthentication;
                    objLogin.SharePointAuthentication = windowsAuthentication;
                    break;


                case Constants.Authtype.OnPremiseAppModel:

                    IWindowsAuthentication spWindowsAuthentication = WindowsOnPremiseAuth(ConnectionDetails);
                    // The app-model path copies URL, user name and credentials from the Windows
                    // authentication into a hosted object for the Central side. The plain Windows
                    // object stays on the SharePointAuthentication side.
                    IWindowsAuthenticationHosted centralWindowsAuthenticationHosted = 
                        (IWindowsAuthenticationHosted)IOCContainer.Container["WindowsAuthenticationHosted"];
                    centralWindowsAuthenticationHosted.ApplicationUrl = spWindowsAuthentication.ApplicationUrl;
                    centralWindowsAuthenticationHosted.UserName = spWindowsAuthentication.UserName;
                    centralWindowsAuthenticationHosted.ClientCredentials = spWindowsAuthentication.ClientCredentials;

                    objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
                    objLogin.CentralAuthentication = centralWindowsAuthenticationHosted;
                    objLogin.SharePointAuthentication = spWindowsAuthentication;

                    break;
                case Constants.Authtype.Office365:

                    // Office365 pairs a token authentication for Central with a cookie-based
                    // claims authentication. "CentralURL", "UserName" and "Token" must all be
                    // present, or the dictionary indexer throws KeyNotFoundException.
                    ITokenAuthentication TokenAuthentication = (ITokenAuthentication)IOCContainer.Container["TokenAuthentication"];
                    TokenAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                    TokenAuthentication.UserName = ConnectionDetails["UserName"].ToString();
                    TokenAuthentication.Token = ConnectionDetails["Token"].ToString();

                    IClaimsAuthentication ClaimsAuthentication = (IClaimsAuthentication)IOCContainer.Container["ClaimsAuthentication"]; ;
                    ClaimsAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                    ClaimsAuthentication.UserName = ConnectionDetails["UserName"].ToString();
                    ClaimsAuthentication.CookieCollection = ClaimClientContext.GetAuthenticatedCookies(ConnectionDetails["CentralURL"].ToString(), 100, 100);

                    objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
                    objLogin.CentralAuthentication = TokenAuthentication;
                    objLogin.SharePointAuthentication = ClaimsAuthentication;
                    break;
                default:
                    break;
            }
            return objLogin;
        }

        /// <summary>
        /// Public method for login being invoked from Applications
        /// </summary>
        /// <param name="ConnectionDetails">connection details dictionary</param>
        /// <param name="blnChangeLogin">whether the login is changed</param>
        public void Login(Dictionary<string, object> ConnectionDetails, bool blnChangeLogin)
        {
            // A second Login while already signed in does nothing; LogOut must run first for new
            // connection details to take effect.
            if (!LoggedIn)
            {
                // The context is resolved again for each sign-in and mirrored into ConextObject,
                // so both references point at the object the authentication method logs into.
                objContext = (ICentralContext)IOCContainer.Container["CentralContext"];
                this.ConextObject = objContext;

                // The "EnterpriseLicType" entry chooses the authentication method below;
                // LoginToCentral adds it from the site list when the caller did not supply it.
                SetAuthenticationType(ConnectionDetails);
                switch (this.AuthenticationType)
                {
                    case Constants.Authtype.OnPremise:
                        WindowsAuthentication(ConnectionDetails);
                        break;
                    case Constants.Authtype.OnPremiseAppModel:
                        WindowsHostedAuth(ConnectionDetails);
                        break;
                    case Constants.Authtype.Office365:
                        ClaimsAuthentication(ConnectionDetails);
                        break;
                    default:
                        break;
                }
                // Login succeeded..
                if (objContext.CurrentUser != null)
                {
                    // Reached only when the context reports a current user. The static siteURL is
                    // written directly, so its trailing slash is added on the next read of
                    // SiteURL.
                    LoggedIn = true;
                    // objDetails was just created by the authentication method, and its user name
                    // is set to the login name the context reports, not the "UserName" entry.
                    objDetails.UserName = objContext.CurrentUser.UserLoginName;
                    siteURL = objDetails.ApplicationUrl.ToString();
                    // This SiteURL is what FillData later passes to AddShuttleUser.
                    _connectionState.SiteURL = objDetails.ApplicationUrl.ToString();
                }

                // Runs whether or not the sign-in succeeded, so RalnedorOnly always reflects the
                // latest connection details.
                CheckforRalnedorOnlyLicense(ConnectionDetails);
                // Clearing the guard makes the next GetUserRolesDefaultsAndTasks fetch roles,
                // defaults and libraries for this sign-in.
                _defaultRolesrecvd = false;
            }
        }

        /// <summary>
        /// launch attachment link from central table applications
        /// </summary>
        /// <param name="linkAddress"></param>
        public void LaunchAttachmentLink(string linkAddress)
        {
            try
            {
                objLog.Debug("CENTRAL:link Supporting doc click Started");
                DlgWebBrowser webBrowser = new DlgWebBrowser();
                webBrowser.Url = linkAddress + "&IsDlg=1";
                // Blocks until the browser dialog closes; the dialog result is not used.
                DialogResult eDialogResult = webBrowser.ShowDialog();

            }
            catch (Exception objException)
            {
                // Errors are logged and shown in a message box instead of reaching the caller.
                objLog.Error("CENTRAL :" + objException.Message, objException);
                MessageBox.Show(objException.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL:link Supporting doc click Success");
        }

        /// <summary>
        /// Validate the subform license for Central user type
        /// </summary>
        ///<param name="ConnectionDetails">connection details dictionary</param>
        private void CheckforRalnedorOnlyLicense(Dictionary<string, object> ConnectionDetails)
        {
            // Reset first so that a true value from an earlier sign-in does not survive connection
            // details that lack or change the entry.
            this.RalnedorOnly = false;
            object objVal;
            // TryGetValue leaves objVal null when "PRODUCT" is absent, and the check below then
            // keeps RalnedorOnly false.
            ConnectionDetails.TryGetValue("PRODUCT", out objVal);
            if (objVal != null)
                if (objVal.ToString().Equals("Central User", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.RalnedorOnly = true;
                }
        }
        #endregion

        /// <summary>
        /// Method to trigger multiple Central Shuttle/Query Download For TLF
        /// </summary>
        /// <param name="strPath">Server Relative Path of the Multiple Shuttle/Query XML file</param>
        /// <returns>Local  Multiple Shuttle XML file Path</returns>
        /// <remarks></remarks>
        public string GetMultiplralneDorFilePath(string strPath)
        {
            objLog.Debug("CENTRAL: Set Multiple Shuttle/query File Path Started.");
            // The Uri constructor needs an absolute URI string here, or it throws
            // UriFormatException. This method catches nothing, so that error and any read error
            // reach the caller.
            IFile objCentralFile = Instance.objContext.GetDocument(new Uri(strPath));
            // The XML is read into a DataSet, and only the "FilePath" column of the first row of
            // the first table is returned. An empty table makes the row indexer throw.
            DataSet objDataset = Utilities.UnicodedXml.ReadUnicodedXml(objCentralFile.FileStream);

            return objDataset.Tables[0].Rows[0]["FilePath"].ToString();
        }

        /// <summary>
        /// This function information for the document stored in the Catalog.
        /// </summary>
        /// <param name="filePath">File Server Relative URL</param>
        /// <param name="key">Property key</param>
        /// <returns>string representation of the property value</returns>
        public string GetDocumentPropertiesByKey(string filePath, string key)
        {
            string strPropValue = string.Empty;
            try
            {
                // Same absolute-URI requirement as above, but here any exception is caught below.
                IItem objItem = Instance.objContext.GetDocumentProperties(new Uri(filePath));
                // An absent key, a null value and any failure all produce an empty string, so the
                // caller cannot tell them apart. A failure also shows a generic error box.
                if (objItem.Properties.ContainsKey(key))
                {
                    if (objItem.Properties[key] != null)
                    {
                        strPropValue = objItem.Properties[key].ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL :" + exp.Message, exp);
                MessageBox.Show(CentralResource.IDM_Central_Generic, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strPropValue;
        }

        /// <summary>
        /// gets user roles (profiency levels) and defaults correspoding to requested application
        /// </summary>
        public void GetUserRolesDefaultsAndTasks(bool getTasks = false)
        {
            // Runs the fetch once per sign-in. The worker does the calls to the site while
            // ShowDialog keeps the UI modal and pumping messages until GetRolesCompleted closes
            // the dialog.
            if (!_defaultRolesrecvd)
            {
                BackgroundWorker objPublishInBack = new BackgroundWorker();
                objPublishInBack.WorkerSupportsCancellation = true;
                // Both handlers are attached before RunWorkerAsync, so the completion event cannot
                // be missed.
                objPublishInBack.DoWork += new DoWorkEventHandler(AsyncGetRolesDoclibs);
                objPublishInProgress = new BackGroundProgressDlg();
                objPublishInProgress.StrTextMessage = CentralResource.IDM_FetchRoles;
                objPublishInBack.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetRolesCompleted);
                // The worker is started from the UI thread, so RunWorkerCompleted is raised on
                // that thread through the message loop that ShowDialog runs.
                objPublishInBack.RunWorkerAsync(getTasks);
                objPublishInProgress.ShowDialog();
                // Set after the dialog closes, whether the fetch succeeded or failed. A failed
                // fetch is therefore not repeated until the next Login resets the guard.
                _defaultRolesrecvd = true;
            }
        }

        /// <summary>
        /// Asynchronus Method to use while checkin, this make sencond request to central.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">The System.ComponentModel.DoWorkEventArgs instance containing the event data.</param>
        public void AsyncGetRolesDoclibs(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Checks the guard again on the worker thread and does nothing when no user is
                // signed in. In that case the dialog simply closes with no error shown.
                if (!_defaultRolesrecvd && LoggedIn)
                {
                    if (objPublishInProgress != null)
                        objPublishInProgress.StrTextMessage = CentralResource.IDM_FetchRoles;
                    objLog.Debug("CENTRAL: Asynch Called for Getting roles");
                    // Cleared so that SetDocLibraries below rebuilds the library map for the
                    // current site rather than keeping one from an earlier sign-in.
                    this._docLibIds = null;

                    //places pageRecordCount and file extensions in app config.                    
                    string pathOfConfigFile = Assembly.GetExecutingAssembly().Location;
                    // The settings file is the executing assembly's path plus ".config"; for
                    // example, "C:\App\Lib.dll" gives "C:\App\Lib.dll.config". If the assembly
                    // file is not found, both settings keep their previous values.
                    if (File.Exists(pathOfConfigFile))
                    {
                        ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                        fileMap.ExeConfigFilename = pathOfConfigFile + ".config";
                        Configuration cfg = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                        if (cfg.AppSettings.Settings != null)
                        {
                            if (cfg.AppSettings.Settings.AllKeys.Contains("PageRecordCount"))
                                this.PageRecordCount = int.Parse(cfg.AppSettings.Settings["PageRecordCount"].Value);
                            if (cfg.AppSettings.Settings.AllKeys.Contains("FileExtesnions"))
                                this.FileExtensions = cfg.AppSettings.Settings["FileExtesnions"].Value;
                        }
                    }
                    // Needs objContext.CurrentUser, which is non-null whenever LoggedIn is true,
                    // because Login sets LoggedIn only in that case.
                    objUserRoles = objContext.CurrentUser.RoleCollection;

                    // The steps run in this order: roles, then FillData with ChangeLogin true for
                    // preferences and user defaults, then the library map. An exception in any
                    // step stops the later ones.
                    Roles.FillUserRoles();

                    FillData(true);
                    
                    SetDocLibraries();
                    
                    objLog.Debug("CENTRAL: Async Success for Getting roles");
                    _defaultRolesrecvd = true;
                }
            }
            catch (Exception exp)
            {
                // Storing the message as Result is how failure reaches GetRolesCompleted. The
                // exception is not rethrown, so RunWorkerCompletedEventArgs.Error stays null.
                e.Result = exp.Message;
                objLog.Error("CENTRAL :" + exp.Message, exp);
            }
        }



        /// <summary>
        /// Invoke after get user roles asynchronously
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">The System.ComponentModel.RunWorkerCompletedEventArgs instance containing the event data.</param>
        private void GetRolesCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog lets ShowDialog in GetUserRolesDefaultsAndTasks return. A
            // non-null Result means the worker caught an exception and holds its message.
            objPublishInProgress.Close();
            if (e.Result != null)
                MessageBox.Show(CentralResource.IDC_Error + ": " + e.Result, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// To authenticate the login and save details
        /// </summary>
        /// <param name="ConnectionDetails">connection details dictionary</param>
        /// <remarks></remarks>
        private void WindowsAuthentication(Dictionary<string, object> ConnectionDetails)
        {
            objLog.Debug("Windows auth object being created for On Premise");
            // Building the credentials also records the Windows credential type in
            // _connectionState.
            IWindowsAuthentication windowsAuthentication = WindowsOnPremiseAuth(ConnectionDetails);
            // The "Domain" and "UserName" keys are read when present. When a key is missing, the
            // current Windows identity is recorded instead.
            _connectionState.DomainName = ConnectionDetails.ContainsKey("Domain") ? ConnectionDetails["Domain"].ToString() : Environment.UserDomainName;
            _connectionState.Username = ConnectionDetails.ContainsKey("UserName") ? ConnectionDetails["UserName"].ToString() : Environment.UserName;

            // The same Windows object serves both sides. objContext.Login signs in with this pair,
            // and objDetails then keeps the authentication and URL that Login reads afterwards.
            objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
            objLogin.CentralAuthentication = windowsAuthentication;
            objLogin.SharePointAuthentication = windowsAuthentication;
            objContext.Login(objLogin);
            objDetails = new LoginDetails();
            objDetails.Authentication = windowsAuthentication;
            objDetails.ApplicationUrl = windowsAuthentication.ApplicationUrl;
            objLog.Debug("Windows auth object created for On Premise");
        }

        /// <summary>
        /// To authenticate the login and save details for apphosting model
        /// </summary>
        /// <param name="ConnectionDetails">connection details dictionary</param>
        /// <remarks></remarks>
        private void WindowsHostedAuth(Dictionary<string, object> ConnectionDetails)
        {
            objLog.Debug("Windows Hosted auth object being created for On Premise");
            IWindowsAuthentication windowsAuthentication = WindowsOnPremiseAuth(ConnectionDetails);
            // Same identity recording as the OnPremise path: a missing "Domain" or "UserName"
            // falls back to the current Windows identity.
            _connectionState.DomainName = ConnectionDetails.ContainsKey("Domain") ? ConnectionDetails["Domain"].ToString() : Environment.UserDomainName;
            _connectionState.Username = ConnectionDetails.ContainsKey("UserName") ? ConnectionDetails["UserName"].ToString() : Environment.UserName;

            IWindowsAuthenticationHosted centralWindowsAuthenticationHosted =
                (IWindowsAuthenticationHosted)IOCContainer.Container["WindowsAuthenticationHosted"];
            // URL, user name and credentials are copied into the hosted object, which is used on
            // the Central side.
            centralWindowsAuthenticationHosted.ApplicationUrl = windowsAuthentication.ApplicationUrl;
            centralWindowsAuthenticationHosted.UserName = windowsAuthentication.UserName;
            centralWindowsAuthenticationHosted.ClientCredentials = windowsAuthentication.ClientCredentials;
            objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
            objLogin.CentralAuthentication = centralWindowsAuthenticationHosted;
            objLogin.SharePointAuthentication = windowsAuthentication;
            objContext.Login(objLogin);
            objDetails = new LoginDetails();
            objDetails.Authentication = windowsAuthentication;
            objDetails.ApplicationUrl = windowsAuthentication.ApplicationUrl;
            // The type is set explicitly here. ServiceURL is read from the context after
            // objContext.Login has run with the hosted pair.
            this.AuthenticationType = Constants.Authtype.OnPremiseAppModel;
            this.ServiceURL = objContext.getServiceUrl();
            objLog.Debug("Windows Hosted auth object created for On Premise");
        }

        /// <summary>
        /// This method authenticates on premise site based on windows authentication
        /// </summary>
        /// <param name="ConnectionDetails">Dictionary</param>
        /// <returns>IAuthentication</returns>
        private IWindowsAuthentication WindowsOnPremiseAuth(Dictionary<string, object> ConnectionDetails)
        {
            // Both branches resolve "WindowsAuthentication" and configure it the same way, except
            // for where the credentials and user name come from.
            IWindowsAuthentication windowsAuthentication = null;
            // "Credentials" must equal "Default" exactly, with matching case. Any other value, or
            // no entry, takes the explicit-credential branch, which needs "UserName", "Password"
            // and "Domain" entries.
            if (ConnectionDetails.ContainsKey("Credentials")
                           && (ConnectionDetails["Credentials"].ToString().Equals("Default")))
            {
                windowsAuthentication =
                    (IWindowsAuthentication)IOCContainer.Container["WindowsAuthentication"];
                windowsAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                windowsAuthentication.ClientCredentials = (NetworkCredential)CredentialCache.DefaultCredentials;
                windowsAuthentication.UserName = Environment.UserName;
                if (!string.IsNullOrEmpty(Environment.UserDomainName))
                {
                    windowsAuthentication.UserName = Environment.UserDomainName + "\\" + Environment.UserName;
                }
                _connectionState.WindowsCredentialsType = EnuCredentialsType.Default;
            }
            else
            {
                windowsAuthentication =
                    (IWindowsAuthentication)IOCContainer.Container["WindowsAuthentication"];
                windowsAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                // A missing "UserName", "Password", "Domain" or "CentralURL" entry throws
                // KeyNotFoundException, and a null value throws NullReferenceException at
                // ToString.
                windowsAuthentication.ClientCredentials = new System.Net.NetworkCredential(
                      ConnectionDetails["UserName"].ToString(), ConnectionDetails["Password"].ToString(),
                      ConnectionDetails["Domain"].ToString());
                windowsAuthentication.UserName = ConnectionDetails["UserName"].ToString();

                // An empty "Domain" keeps the bare user name; otherwise the name becomes
                // "Domain\UserName".
                if (!string.IsNullOrEmpty(ConnectionDetails["Domain"].ToString()))
                {
                    windowsAuthentication.UserName = ConnectionDetails["Domain"].ToString() + "\\" + ConnectionDetails["UserName"].ToString();
                }

                // FillData passes the credential type recorded here to AddShuttleUser.
                _connectionState.WindowsCredentialsType = EnuCredentialsType.Network;
            }
            return windowsAuthentication;
        }

        /// <summary>
        /// To Authenticate the login via claims and save user details
        /// </summary>
        /// <param name="connDetails">Dictionary object containing the connection details</param>
        /// <remarks></remarks>
        public void ClaimsAuthentication(Dictionary<string, object> connDetails)
        {
            // Any failure is rethrown as BubbleUiException11 with the generic message. The finally
            // block sets AuthenticationType to Office365 whether or not the sign-in worked.
            try
            {
                objLog.Warn("*** Central Authenticate Via Claims Start");
                // The token authentication serves the Central side and the claims cookies serve
                // the SharePointAuthentication side, matching the Office365 case of
                // GetLoginInfoObject.
                ITokenAuthentication TokenAuthentication = (ITokenAuthentication)IOCContainer.Container["TokenAuthentication"];
                TokenAuthentication.ApplicationUrl = new Uri(connDetails["CentralURL"].ToString());
                TokenAuthentication.UserName = connDetails["UserName"].ToString();
                TokenAuthentication.Token = connDetails["Token"].ToString();

                IClaimsAuthentication ClaimsAuthentication = (IClaimsAuthentication)IOCContainer.Container["ClaimsAuthentication"]; ;
                ClaimsAuthentication.ApplicationUrl = new Uri(connDetails["CentralURL"].ToString());
                ClaimsAuthentication.UserName = connDetails["UserName"].ToString();
                objLog.Warn("*** Central GetAuthenticatedCookies Start");
                // Cookies are obtained with the fixed arguments shown. The Warn-level log entries
                // around the call mark when this step starts and ends.
                ClaimsAuthentication.CookieCollection = ClaimClientContext.GetAuthenticatedCookies(connDetails["CentralURL"].ToString(), 100, 100);
                objLog.Warn("*** Central GetAuthenticatedCookies Finish");
                objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
                objLogin.CentralAuthentication = TokenAuthentication;
                objLogin.SharePointAuthentication = ClaimsAuthentication;

                // Only the user name and URL are recorded here. DomainName keeps whatever is
                // already stored, which is empty unless an earlier Windows sign-in recorded one,
                // and FillData uses it as found.
                _connectionState.Username = connDetails["UserName"].ToString();
                _connectionState.SiteURL = connDetails["CentralURL"].ToString();
                objContext.Login(objLogin);
                objDetails = new LoginDetails();
                objDetails.Authentication = TokenAuthentication;
                objDetails.ApplicationUrl = TokenAuthentication.ApplicationUrl;
                objLog.Warn("*** Central getServiceUrl Start");
                // Read only after objContext.Login has returned.
                this._servicesURL = objContext.getServiceUrl();
                objLog.Warn("*** Central getServiceUrl Finish");

                objLog.Warn("*** Central Authenticate Via Claims Finish");
            }
            catch (Exception ex)
            {
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, ex);
            }
            finally
            {
                this.AuthenticationType = Constants.Authtype.Office365;
            }
        }

        /// <summary>
        /// Picks the provider from "AuthProvider", not "EnterpriseLicType". "ActiveDirectory"
        /// (case-sensitive) gives a Windows object, and any other value or no entry gives a claims
        /// object. Nothing is logged in and _connectionState is not touched.
        /// </summary>
        public IAuthentication GetAuthType(Dictionary<string, object> ConnectionDetails)
        {

            IAuthentication objAuth = null;
            if (ConnectionDetails.ContainsKey("AuthProvider") && ConnectionDetails["AuthProvider"].ToString().Equals("ActiveDirectory"))
            {
                IWindowsAuthentication windowsAuthentication = null;
                // Same credential rules as WindowsOnPremiseAuth: "Credentials" equal to "Default"
                // uses the process identity, and otherwise the "UserName", "Password" and "Domain"
                // entries are required.
                if (ConnectionDetails.ContainsKey("Credentials")
                                && (ConnectionDetails["Credentials"].ToString().Equals("Default")))
                {
                    windowsAuthentication = (IWindowsAuthentication)IOCContainer.Container["WindowsAuthentication"];
                    windowsAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                    windowsAuthentication.ClientCredentials = (NetworkCredential)CredentialCache.DefaultCredentials;
                    windowsAuthentication.UserName = Environment.UserName;
                    if (!string.IsNullOrEmpty(Environment.UserDomainName))
                    {
                        windowsAuthentication.UserName = Environment.UserDomainName + "\\" + Environment.UserName;
                    }
                }
                else
                {
                    windowsAuthentication = (IWindowsAuthentication)IOCContainer.Container["WindowsAuthentication"];
                    windowsAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                    windowsAuthentication.ClientCredentials = new System.Net.NetworkCredential(
                          ConnectionDetails["UserName"].ToString(), ConnectionDetails["Password"].ToString(),
                          ConnectionDetails["Domain"].ToString());
                    windowsAuthentication.UserName = ConnectionDetails["UserName"].ToString();
                    if (!string.IsNullOrEmpty(ConnectionDetails["Domain"].ToString()))
                    {
                        windowsAuthentication.UserName = ConnectionDetails["Domain"].ToString() + "\\" + ConnectionDetails["UserName"].ToString();
                    }
                }
                objAuth = windowsAuthentication;
            }
            else
            {
                // The claims branch needs "CentralURL" and "UserName", and it fetches cookies with
                // the same fixed arguments as ClaimsAuthentication.
                IClaimsAuthentication ClaimsAuthentication = (IClaimsAuthentication)IOCContainer.Container["ClaimsAuthentication"];
                ClaimsAuthentication.ApplicationUrl = new Uri(ConnectionDetails["CentralURL"].ToString());
                ClaimsAuthentication.UserName = ConnectionDetails["UserName"].ToString();
                ClaimsAuthentication.CookieCollection = ClaimClientContext.GetAuthenticatedCookies(ConnectionDetails["CentralURL"].ToString(), 100, 100);
                objAuth = ClaimsAuthentication;
            }
            return objAuth;

        }


        /// <summary>
        /// Setting the product related informations
        /// </summary>
        /// <param name="pstrAppName"></param>
        /// <param name="pobjenuCallingApp"></param>
        /// <param name="pstrClientVersion"></param>
        /// <remarks></remarks>
        public void SetProductInfo(string pstrAppName, EnuCallingApp pobjenuCallingApp, string pstrClientVersion)
        {
            // A null name throws at Trim and the exception is discarded before the new struct is
            // made, so callingProductInfo keeps its earlier value.
            try
            {
                // Matching ignores case and surrounding spaces; for example, " runShuttle "
                // becomes "RUNSHUTTLE" and selects that case.
                string strShuttle = pstrAppName.Trim().ToUpperInvariant();

                // A new struct replaces the old one. A name that matches no case leaves
                // ProductName null and both ids zero, while the calling app and client version
                // below are still set.
                callingProductInfo = new ProductInfo();

                // Transaction and run shuttles share the TRANSACTION name and group, and query and
                // X shuttles share QUERY. EXPERTSHUTTLE sets only the product id, and WORKFLOW
                // sets no ProductName.
                switch (strShuttle)
                {
                    case "TRANSACTIONSHUTTLE":
                        callingProductInfo.ProductName = "TRANSACTION";
                        callingProductInfo.ProductId = ProductID.TransactionSHUTTLE;
                        callingProductInfo.ProductGroupId = ProductGroupIDs.TransactionSHUTTLE;

                        break;
                    case "RUNSHUTTLE":
                        callingProductInfo.ProductName = "TRANSACTION";
                        callingProductInfo.ProductId = ProductID.RunSHUTTLE;
                        callingProductInfo.ProductGroupId = ProductGroupIDs.TransactionSHUTTLE;


                        break;
                    case "QUERYSHUTTLE":
                        callingProductInfo.ProductName = "QUERY";
                        callingProductInfo.ProductId = ProductID.QuerySHUTTLE;
                        callingProductInfo.ProductGroupId = ProductGroupIDs.QuerySHUTTLE;

                        break;
                    case "XSHUTTLE":
                        callingProductInfo.ProductName = "QUERY";
                        callingProductInfo.ProductId = ProductID.XSHUTTLE;
                        callingProductInfo.ProductGroupId = ProductGroupIDs.QuerySHUTTLE;

                        break;
                    case "EXPERTSHUTTLE":
                        callingProductInfo.ProductId = 3001;

                        break;
                    case "DIRECT":
                        callingProductInfo.ProductId = ProductID.Direct;
                        callingProductInfo.ProductGroupId = ProductGroupIDs.Direct;
                        callingProductInfo.ProductName = "DIRECT";
                        break;
                    case "WORKFLOW":
                        callingProductInfo.ProductId = ProductID.Workflow;
                        callingProductInfo.ProductGroupId = ProductGroupIDs.Workflow;

                        break;
                }
                // FillData switches on this value to choose which preferences to load, so
                // SetProductInfo has to run before roles and defaults are fetched.
                callingProductInfo.enuCallingApp = pobjenuCallingApp;
                callingProductInfo.ClientVersion = pstrClientVersion;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///  To fillUserdefaults and overall Preferences
        /// </summary>
        /// <param name="ChangeLogin">login change</param>
        private void FillData(bool ChangeLogin)
        {
            // Relies on callingProductInfo set by SetProductInfo, whose enuCallingApp decides
            // which preference set is loaded.
            Roles objRoles;
            try
            {
                objRoles = null;
                // When the login changes, cached site preferences and user defaults are dropped so
                // the new user's data is loaded; AsyncGetRolesDoclibs always passes true.
                if (ChangeLogin)
                {
                    SitePreference.ClearPreferenceData();
                    userDefaultsInstance = null;
                }

                switch (callingProductInfo.enuCallingApp)
                {
                    case EnuCallingApp.transactionSHUTTLE:
                    case EnuCallingApp.runSHUTTLE:
                    case EnuCallingApp.TxRunnerAddIn2000:
                    case EnuCallingApp.TxRunnerAddIn2002:
                    case EnuCallingApp.TxRunnerAddIn2003:
                    case EnuCallingApp.TxRunnerAddIn2007:
                    case EnuCallingApp.TxRunnerAddIn2010:
                        // For transaction apps, a BubbleUiException11 from loading "txpreference"
                        // is logged and rethrown. Any other exception is only logged at Debug
                        // level, and the method carries on.
                        try
                        {
                            SitePreference.GetPreferences("txpreference");
                        }
                        catch (BubbleUiException11 objException)
                        {
                            objLog.Error("Central : " , objException);
                            throw new BubbleUiException11(objException.Message, objException);
                        }
                        catch (Exception objException)
                        {
                            objLog.Debug(objException.Message);
                        }
                        break;
                    case EnuCallingApp.querySHUTTLE:
                    case EnuCallingApp.xSHUTTLE:
                    case EnuCallingApp.QsRunnerAddIn2000:
                    case EnuCallingApp.QsRunnerAddIn2002:
                    case EnuCallingApp.QsRunnerAddIn2003:
                    case EnuCallingApp.QsRunnerAddIn2007:
                    case EnuCallingApp.QsRunnerAddIn2010:
                        // For query apps, loading preferences and proficiency levels is not
                        // guarded here. Their exceptions reach the outer catch and are rethrown as
                        // BubbleUiException11.
                        SitePreference.GetPreferences("qspreference");
                        objRoles = new Roles();
                        objRoles.FillProficiencyLevelofUser();
                        break;
                    // Any other calling app loads no preferences and no proficiency levels.
                    default:
                        break;
                }
                // objController is the singleton, which is this same object because instances are
                // built only through Instance. A new UserDefaults is made only when none exists,
                // as after ChangeLogin cleared it above.
                if (objController.userDefaultsInstance == null)
                    objController.userDefaultsInstance = new UserDefaults();

                UserShuttleXml objShuttleXml = new UserShuttleXml();

                var domainUserName = string.IsNullOrEmpty(_connectionState.DomainName) ? _connectionState.Username
                    : _connectionState.DomainName + @"\" + _connectionState.Username;

                // Hands UserShuttleXml the user name, domain-qualified name, site URL and
                // credential type recorded during sign-in.
                objShuttleXml.AddShuttleUser(
                    _connectionState.Username,
                    domainUserName,
                    _connectionState.SiteURL,
                    _connectionState.WindowsCredentialsType);
            }
            catch (Exception exc)
            {
                // Every failure leaves as BubbleUiException11 with the original message, which
                // AsyncGetRolesDoclibs then turns into its error Result.
                throw new BubbleUiException11(exc.Message, exc);
            }
        }

        /// <summary>
        /// Signs out of the context and clears LoggedIn so the next Login runs in full. Cached
        /// roles, defaults and library ids stay until that sign-in's fetch replaces them.
        /// </summary>
        public void LogOut()
        {
            this.objContext.Logout();
            this.LoggedIn = false;
        }

        /// <summary>
        /// Lets the user choose a site from siteURls and then signs in to it. It returns LoggedIn
        /// after the attempt and sets isCancelled only when the dialog does not end with OK.
        /// </summary>
        private bool LoginToCentral(Dictionary<string, object> conDetails, string[] siteURls, out bool isCancelled)
        {
            bool blnLoggedIn = false;
            isCancelled = false;
            try
            {
                CentralSubsitesDialog objSitesDialog = new CentralSubsitesDialog(siteURls);
                objSitesDialog.ConnDetails = conDetails;
                if (objSitesDialog.ShowDialog() == DialogResult.OK)
                {
                    // OK with an empty selection neither signs in nor counts as cancelled, so the
                    // method returns false with isCancelled false.
                    if (!string.IsNullOrEmpty(objSitesDialog.SelectedCentralURL))
                    {
                        if (conDetails.ContainsKey("CentralURL"))
                        {
                            // The selected URL replaces or adds "CentralURL", so the
                            // authentication methods use the chosen site. SiteURL is set as well
                            // because LookForOnPremiseModel compares against it.
                            conDetails["CentralURL"] = objSitesDialog.SelectedCentralURL;
                        }
                        else
                        {
                            conDetails.Add("CentralURL", objSitesDialog.SelectedCentralURL);
                        }
                        SiteURL = objSitesDialog.SelectedCentralURL;
                        // The order matters: LookForOnPremiseModel needs SiteURL set first, and
                        // SetAuthenticationType reads the "EnterpriseLicType" entry it may add.
                        LookForOnPremiseModel(conDetails, siteURls);
                        SetAuthenticationType(conDetails);
                        // If a user is already logged in, Login returns without acting, so
                        // blnLoggedIn then reports the existing session.
                        Login(conDetails, true);
                        blnLoggedIn = LoggedIn;
                    }
                }
                else
                {
                    isCancelled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Login, is wrapped with the
                // error-connecting-to-Central message.
                throw new BubbleUiException11(CentralResource.IDM_ErrorConnectingCentral, ex);
            }
            return blnLoggedIn;
        }

        /// <summary>
        /// Each siteURls entry is parsed as XML whose root holds an "Urls" element of
        /// semicolon-separated URLs and an "AuthMode" element. The AuthMode of a site whose URL
        /// occurs in SiteURL decides the model.
        /// </summary>
        private void LookForOnPremiseModel(Dictionary<string, object> conDetails, string[] siteURls)
        {
            XDocument doc;
            string[] urls = null;
            string strModel = "NONE";
            try
            {
                string authmode = string.Empty;
                foreach (string xmlSite in siteURls)
                {
                    try
                    {
                        doc = XDocument.Parse(xmlSite);
                        urls = doc.Root.Element("Urls").Value.Split(';');
                        foreach (string url in urls) //urls[0] - Primary, urls[1] - Vanity
                        {
                            if (SiteURL.TrimEnd('/').ToUpper().Contains(url.TrimEnd('/').ToUpper()))
                            {
                                authmode = doc.Root.Element("AuthMode").Value.ToUpperInvariant();
                                // The break leaves only the inner URL loop, so later site entries
                                // are still examined and a later match overwrites authmode.
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An entry that fails to parse or lacks these elements is logged and
                        // skipped, and the loop moves on to the next site.
                        objLog.Error(ex);                        
                    }
                }
                // Maps the site's auth mode to an "EnterpriseLicType" value that
                // SetAuthenticationType understands. With no match the value stays "NONE", which
                // SetAuthenticationType ignores.
                switch (authmode)
                {
                    case "ONPREMISEAPP":
                        strModel = "ONPREMISEAPPMODEL";
                        break;
                    case "OFFICE365APP":
                        strModel = "OFFICE365";
                        break;
                    case "ONPREMISEWSP":
                        strModel = "CENTRALONPREMISE";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                objLog.Error(ex);
            }
            finally
            {
                // Runs even after errors, but adds the entry only when it is absent, so a value
                // the caller already supplied takes precedence over the detected model.
                if (!conDetails.ContainsKey("EnterpriseLicType"))
                {
                    conDetails.Add("EnterpriseLicType", strModel);
                }
            }
        }

        /// <summary>
        /// Maps "EnterpriseLicType", ignoring case, to an authentication type. A missing entry or
        /// an unknown value such as "NONE" leaves AuthenticationType as it was.
        /// </summary>
        private void SetAuthenticationType(Dictionary<string, object> conDetails)
        {
            if (conDetails.ContainsKey("EnterpriseLicType"))
            {
                string ELType = conDetails["EnterpriseLicType"].ToString();
                switch (ELType.ToUpperInvariant())
                {
                    case "CENTRALONPREMISE":
                        this.AuthenticationType = Constants.Authtype.OnPremise;
                        break;
                    case "ONPREMISEAPPMODEL":
                        this.AuthenticationType = Constants.Authtype.OnPremiseAppModel;
                        break;
                    case "OFFICE365":
                        this.AuthenticationType = Constants.Authtype.Office365;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Main Call for continuing from GUI after returning simulatnesously form login
        /// </summary>
        /// <param name="conDetails">Dictionary</param>
        /// <param name="siteURls">URLs - primary & vanity</param>
        /// <param name="isCancelled">out param</param>
        /// <returns>bool</returns>
        public bool LaunchSubSites(Dictionary<string, object> conDetails, string[] siteURls, out bool isCancelled)
        {
            // Both overloads share LoginToCentral. The second discards the cancel flag, so a
            // cancelled choice and a failed sign-in both show up as false.
            return LoginToCentral(conDetails, siteURls, out isCancelled);
        }
        public bool LaunchSubSites(Dictionary<string, object> conDetails, string[] siteURls)
        {
            bool tmp;
            return LoginToCentral(conDetails, siteURls, out tmp);
        }

        /// <summary>
        /// Reads the "ConnectSiteUrl" farm setting using credentials built from the connection
        /// details, without storing them. On any error it returns the "CentralURL" entry instead.
        /// </summary>
        public string GetLMSUrl(Dictionary<string, object> ConnectionDetails)
        {            
            string LMSUrl=string.Empty;
            try
            {
                SetAuthenticationType(ConnectionDetails);
                // Windows credentials are built for every type, so this needs the same dictionary
                // entries as WindowsOnPremiseAuth and also records the credential type in
                // _connectionState.
                IWindowsAuthentication windowsAuthentication = WindowsOnPremiseAuth(ConnectionDetails);

                ILoginInfo objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];                
                // Only OnPremise uses the plain pair; every other type gets the hosted object on
                // the Central side.
                if (this.AuthenticationType == Constants.Authtype.OnPremise)
                {
                    objLogin.CentralAuthentication = windowsAuthentication;
                    objLogin.SharePointAuthentication = windowsAuthentication;
                }
                else
                {
                    IWindowsAuthenticationHosted centralWindowsAuthenticationHosted =
                      (IWindowsAuthenticationHosted)IOCContainer.Container["WindowsAuthenticationHosted"];
                    centralWindowsAuthenticationHosted.ApplicationUrl = windowsAuthentication.ApplicationUrl;
                    centralWindowsAuthenticationHosted.UserName = windowsAuthentication.UserName;
                    centralWindowsAuthenticationHosted.ClientCredentials = windowsAuthentication.ClientCredentials;
                    objLogin = (ILoginInfo)IOCContainer.Container["LoginInfo"];
                    objLogin.CentralAuthentication = centralWindowsAuthenticationHosted;
                    objLogin.SharePointAuthentication = windowsAuthentication;
                }
                
                IFarmConfiguarion objFarm= objContext.GetFarmConfiguration(objLogin, "ConnectSiteUrl");
                LMSUrl = objFarm.Value;            
            }
            catch (Exception ex)
            {               
                objLog.Error(ex);
                // The fallback indexer throws if "CentralURL" is missing, and that exception is
                // not caught here.
                LMSUrl = ConnectionDetails["CentralURL"].ToString();
            }

            return LMSUrl;
        }

        /// <summary>
        /// get ServerRelativeUrl of current folder
        /// </summary>
        /// <param name="folderUrl"></param>
        /// <returns></returns>
        internal string GetServerRelativeUrlFromLib(string folderUrl)
        {
            // Returns the first library, in the order the context lists them, whose
            // ServerRelativeUrl occurs anywhere in folderUrl; for example, "/sites/a/Docs/Sub"
            // matches "/sites/a/Docs". With no match it returns an empty string.
            String strRtnval = String.Empty;
            List<IDocumentLibrary> currentDocLibs = CentralController.Instance.CentralContext.GetDocumentLibraries(null, null).ToList();

            if (currentDocLibs != null)
            {
                foreach (IDocumentLibrary objDocLib in currentDocLibs)
                {
                    if (objDocLib.ServerRelativeUrl != null && folderUrl.Contains(objDocLib.ServerRelativeUrl))
                    {
                        strRtnval = objDocLib.ServerRelativeUrl;
                        break;
                    }
                }
            }

            return strRtnval;
        }

        /// <summary>
        /// Fill Document Libraries for the given site url
        /// </summary>
        private void SetDocLibraries()
        {
            try
            {
                // Each key is SiteURL combined with the last segment of a library's
                // ServerRelativeUrl, and each value is the library Id. For example,
                // "/sites/a/Shared Documents" contributes "Shared Documents" joined to SiteURL.
                List<IDocumentLibrary> currentDocLibs = CentralController.Instance.CentralContext.GetDocumentLibraries(null, null).ToList();//getting doc library for current context

                //Fill the doclibrary guids to _docLibIds for accessing in later stage
                if (currentDocLibs != null)
                {
                    _docLibIds = new Dictionary<string, string>();
                    foreach (IDocumentLibrary objDocLib in currentDocLibs)
                    {
                        // Libraries with a null URL or no "/" are skipped. Two libraries with the
                        // same last segment make Dictionary.Add throw; the general catch logs that
                        // at Debug level and the map stays partly filled.
                        if (objDocLib.ServerRelativeUrl != null && objDocLib.ServerRelativeUrl.LastIndexOf("/") != -1)
                            _docLibIds.Add(UtilityFunctions.CombineUrl(this.SiteURL, objDocLib.ServerRelativeUrl.Substring(objDocLib.ServerRelativeUrl.LastIndexOf("/") + 1)), objDocLib.Id);
                    }
                }
            }
            catch (BusinessException e)
            {
                // Business errors are wrapped and rethrown, while the catch below logs any other
                // error at Debug level and lets the method return normally.
                objLog.Error("CENTRAL: " + e.Message, e);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, e);
            }
            catch (Exception e1)
            {
                objLog.Debug(e1.Message);
            }
        }

        /// <summary>
        /// Function to Initialize Context object 
        /// </summary>
        private void SetContextObject()
        {
            // Called only from the private constructor. It also replaces the _connectionState made
            // by the field initializer, so the connection record starts empty.
            objContext = (ICentralContext)IOCContainer.Container["CentralContext"];
            this.ConextObject = objContext;
            _connectionState = new ConnectionStructure();
        }

        /// <summary>
        /// Product information of the calling application
        /// </summary>
        public struct ProductInfo
        {
            /// <summary>
            /// As a value type, each assignment and each CallingProductInfo read copies all five
            /// fields; an unset instance has null strings and zero ids.
            /// </summary>
            public string ProductName;
            public short ProductId;
            public short ProductGroupId;
            public EnuCallingApp enuCallingApp;
            public string ClientVersion;
        }
    }
}
