/*
 * Keeps the last logon (Windows user name, site user name, site URL and credentials type) and a
 * list of site URLs used before in a per-product XML file under the user's application-data
 * folder. It exposes these as properties, as DataTables and as a connection-details dictionary.
 * The constructor picks the product subfolder and creates the folder, and a default file if none
 * exists, then calls Load, so each instance starts from the file's contents. Save reads the file
 * into a fresh DataSet, merges the current field values into the LastLogon and SiteListItem tables
 * through SaveLastLogon and SaveSiteListItems, and writes the whole set back with its schema. Save
 * and Load both replace the DataSet and table fields, so a table handed out before a later Save is
 * not the one written afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using log4net;

using Talberen.Central.Client.Common;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;


namespace Talberen.Client.Central.Components
{
    public class UserShuttleXml
    {
        #region Member Variable

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Name given to the DataSet, which becomes the root element name when the set is written
        /// as XML.
        /// </summary>
        private const string McstrDataSetName = "ralneDorLogon";
        /// <summary>
        /// Table names double as XML element names; Load, Save and GetSiteUrlList find the tables
        /// in the read DataSet by these names.
        /// </summary>
        private const string McstrdtblLastLogon = "LastLogon";
        private const string McstrdtblSiteListItems = "SiteListItem";

        /// <summary>
        /// Save and Load both rebuild these fields. Each table field then points either at a new
        /// empty table or at the table of that name read from the file.
        /// </summary>
        private DataSet mdsetralneDorLogon;
        private DataTable mdtblLastLogon;
        private DataTable mdtblSiteListItems;

        /// <summary>
        /// Built only in Load, so it reflects the file as the constructor read it; AddShuttleUser
        /// and Save do not rebuild it.
        /// </summary>
        private Dictionary<string, object> _connDetails = null;
        public Dictionary<string, object> ConnDetails
        {
            get { return _connDetails; }
        }

        /// <summary>
        /// Column names shared by both tables; SpSiteUrl is the only column the SiteListItem table
        /// gets.
        /// </summary>
        private struct Columns
        {
            public const string WindowUserName = "WindowUserName";
            public const string SpUserName = "SpUserName";
            public const string SpSiteUrl = "SpSiteUrl";
            public const string CredentialsType = "CredentialsType";
        }

        /// <summary>
        /// Type names resolved by Type.GetType in AddColumn. CredentialsType is kept as Int32 in
        /// the file, and Load casts it back to the enum.
        /// </summary>
        private struct ColumnTypes
        {

            public const string WindowUserName = "System.String";
            public const string SpUserName = "System.String";
            public const string SpSiteUrl = "System.String";

            public const string CredentialsType = "System.Int32";
        }

        /// <summary>
        /// Full path of the settings file, built once in the constructor and used by every later
        /// Save and Load.
        /// </summary>
        private string mstrFileName = string.Empty;
        private string _windowUserName = string.Empty;
        public string WindowUserName
        {
            get { return _windowUserName; }
            set
            {
                _windowUserName = value;
            }
        }

        private string _spSiteUrl = string.Empty;
        public string SpSiteUrl
        {
            get { return _spSiteUrl; }
            set { _spSiteUrl = value; }
        }

        private string _spUserName = string.Empty;
        public string SpUserName
        {
            get { return _spUserName; }
            set { _spUserName = value; }
        }

        /// <summary>
        /// Stays Default unless Load finds a non-null CredentialsType value or AddShuttleUser sets
        /// one.
        /// </summary>
        private EnuCredentialsType _credentialsType = EnuCredentialsType.Default;
        public EnuCredentialsType CredentialsType
        {
            get { return _credentialsType; }
            set { _credentialsType = value; }
        }

        #endregion

        #region Constructor

        public UserShuttleXml()
        {
            try
            {
                objLog.Debug("CENTRAL: Shuttle User Xml :Started");

                // Base folder; the product subfolder and the file name are appended below.
                mstrFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                //Query or RUNNER Query View
                if (CentralController.Instance.CallingProductInfo.ProductId == ((int)CallingProductInfo.ProductEnum.Query)
                    || CentralController.Instance.CallingProductInfo.ProductId == ((int)CallingProductInfo.ProductEnum.QueryRunner))
                {
                    objLog.Debug("CENTRAL: querySHUTTLE license");
                    // Query and its runner share one folder and so one settings file.
                    mstrFileName += "\\TalbeRen\\Query\\";
                }
                //Transaction or RUNNER Transaction View
                else if (CentralController.Instance.CallingProductInfo.ProductId == ((int)CallingProductInfo.ProductEnum.Transaction)
                    || CentralController.Instance.CallingProductInfo.ProductId == ((int)CallingProductInfo.ProductEnum.TransactionRunner))
                {
                    // Transaction and its runner likewise share a folder.
                    mstrFileName += "\\TalbeRen\\TRANSACTION\\";
                }
                else if (CentralController.Instance.CallingProductInfo.ProductId == ((int)CallingProductInfo.ProductEnum.Workflow))
                {
                    mstrFileName += "\\TalbeRen\\WORKFLOW\\";
                }
                else
                {
                    // Any other product id, including Direct, falls through to the DIRECT folder.
                    mstrFileName += "\\TalbeRen\\DIRECT\\";
                }

                //If Folder Path not exist then create folder
                if (!Directory.Exists(mstrFileName))
                {
                    // CreateDirectory also creates any missing parent folders, such as the
                    // TalbeRen folder on first use.
                    Directory.CreateDirectory(mstrFileName);
                }

                mstrFileName += "\\CentralSettings.xml";

                //if user setting xml not exit create new xml with default value
                if (!File.Exists(mstrFileName))
                {
                    // With all fields still empty, Save adds no rows: SpSiteUrl is empty, so the
                    // file gets only the two empty tables and their schema. Load then reads back
                    // empty values, and ConnDetails ends up with empty strings and "Default"
                    // credentials.
                    objLog.Debug("CENTRAL: saving default setting ");
                    Save();
                }

                // Runs whether the file was just created or already existed, so the fields and
                // ConnDetails always come from disk.
                Load();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }


        #endregion

        #region Public Function

        /// <summary>
        /// Retrieve User Setting from XML File using WindowUserName
        /// </summary>
        /// <param name="pstrWindowUserName">Window User Name</param>
        /// <returns>DataTable</returns>
        public DataTable GetShuttleUserWithDomainName(string pstrWindowUserName)
        {
            try
            {
                objLog.Debug("CENTRAL: Getting ShuttleUser With DomainName :Started , parameter pstrWindowUserName: " + pstrWindowUserName);

                if (_windowUserName.Trim().ToUpper() == pstrWindowUserName.Trim().ToUpper())
                {
                    objLog.Debug("CENTRAL: Getting ShuttleUser With DomainName :Success");
                    // Returns the whole LastLogon table, whose single row holds the saved values,
                    // not a filtered copy; on a mismatch the result is null.
                    return (mdtblLastLogon);
                }

                return null;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }


        public void AddShuttleUser(string pstrWindowsUserName, string pstrWssUserName, string pstrralneDorSiteUrl, EnuCredentialsType penuCredentialsType)
        {
            try
            {
                objLog.Debug("CENTRAL: Adding ShuttleUser :Started , parameter pstrWindowsUserName: " + pstrWindowsUserName + ", pstrWssUserName: " + pstrWssUserName + ", pstrralneDorSiteUrl: " + pstrralneDorSiteUrl + ", penuCredentialsType: " + penuCredentialsType);
                // Overwrites the in-memory fields first, because Save reads only these fields when
                // it fills the tables.
                _windowUserName = pstrWindowsUserName;
                _spUserName = pstrWssUserName;
                _spSiteUrl = pstrralneDorSiteUrl;
                _credentialsType = penuCredentialsType;

                // Save catches and logs its own exceptions, so a failed write does not reach this
                // method's catch block.
                Save();
                objLog.Debug("CENTRAL: Adding ShuttleUser :Success");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Save User Settings in a User XML file
        /// </summary>
        public void Save()
        {
            try
            {
                objLog.Debug("CENTRAL: Saving Xml :Started");
                // Fresh objects on each call; if the file exists, the tables come from it, and
                // otherwise these empty tables are the ones filled.
                mdsetralneDorLogon = new DataSet(McstrDataSetName);
                mdtblLastLogon = new DataTable(McstrdtblLastLogon);
                mdtblSiteListItems = new DataTable(McstrdtblSiteListItems);

                if (File.Exists(mstrFileName))
                {
                    // Reading first keeps the URLs already saved in the site list, and the schema
                    // read from the file sets the existing column types.
                    mdsetralneDorLogon.ReadXml(mstrFileName);
                }

                SaveLastLogon();
                SaveSiteListItems();

                // Writing the schema keeps CredentialsType typed as Int32, which the enum cast in
                // Load depends on when the file is read back.
                mdsetralneDorLogon.WriteXml(mstrFileName, XmlWriteMode.WriteSchema);

                objLog.Debug("CENTRAL: Saving Xml :Success");
            }
            catch (Exception ex)
            {
                // Unlike the other methods, the exception is logged but not rethrown.
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }
        }


        public DataTable GetSiteUrlList()
        {
            try
            {
                objLog.Debug("CENTRAL: Getting Site url list :Started");
                // Default result: an empty table with no columns, returned when the loaded set
                // lacks the site list.
                mdtblSiteListItems = new DataTable(McstrdtblSiteListItems);
                // A file written by Save has both tables; fewer than two means the file was not
                // written by Save.
                if (mdsetralneDorLogon.Tables.Count >= 2)
                {
                    if (mdsetralneDorLogon.Tables.Contains(McstrdtblSiteListItems))
                    {
                        // Returns the table inside the current DataSet, so after AddShuttleUser it
                        // includes the URL that Save just added.
                        mdtblSiteListItems = mdsetralneDorLogon.Tables[McstrdtblSiteListItems];
                    }
                }
                objLog.Debug("CENTRAL: Getting Site url list :Success");
                return mdtblSiteListItems;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }

        #endregion

        #region private functions

        private void SaveSiteListItems()
        {

            try
            {
                objLog.Debug("CENTRAL: Saving Site List Items :Started");
                if (mdsetralneDorLogon.Tables.Contains(McstrdtblSiteListItems))
                {
                    // Reuses the table read from the file; otherwise the empty table created in
                    // Save is used.
                    mdtblSiteListItems = mdsetralneDorLogon.Tables[McstrdtblSiteListItems];
                }

                // Ensures the SpSiteUrl column both on a new table and on a read table that lacks
                // it.
                CreateDataColumn(McstrdtblSiteListItems);

                // An empty URL adds nothing, but the table is still attached below so it gets
                // written out.
                if (_spSiteUrl.Length > 0)
                {
                    if (!(_spSiteUrl.EndsWith("/")))
                    {
                        _spSiteUrl += "/";
                    }
                    // NewRow only creates a detached row; it is added only when the URL is not yet
                    // in the list.
                    DataRow row = mdtblSiteListItems.NewRow();
                    if (mdtblSiteListItems.Rows.Count == 0)
                    {
                        row["SpSiteUrl"] = _spSiteUrl;

                        mdtblSiteListItems.Rows.Add(row);
                    }
                    else
                    {
                        // Doubling single quotes keeps a URL containing ' from breaking the filter
                        // expression; any match means the URL is already listed and the new row is
                        // dropped.
                        DataRow[] resultRows = mdtblSiteListItems.Select("SpSiteUrl='" + _spSiteUrl.Replace("'", "''") + "'");
                        if (resultRows.Length == 0)
                        {
                            row["SpSiteUrl"] = _spSiteUrl;
                            mdtblSiteListItems.Rows.Add(row);
                        }
                    }
                }

                // A table read from the file already belongs to the set, so only a newly created
                // one is added.
                if (!mdsetralneDorLogon.Tables.Contains(McstrdtblSiteListItems))
                {
                    mdsetralneDorLogon.Tables.Add(mdtblSiteListItems);
                }

                objLog.Debug("CENTRAL: Saving Site List Items :Success");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }

        private void SaveLastLogon()
        {
            try
            {
                objLog.Debug("Save Last Logon Details :Started");

                if (mdsetralneDorLogon.Tables.Contains(McstrdtblLastLogon))
                {
                    mdtblLastLogon = mdsetralneDorLogon.Tables[McstrdtblLastLogon];
                }

                // Adds any of the four columns that are missing, for both new and read tables.
                CreateDataColumn(McstrdtblLastLogon);

                // With no site URL the saved row, if any, is left unchanged.
                if (_spSiteUrl.Length > 0)
                {
                    DataRow row;
                    // The table holds at most one row: row 0 is overwritten in place, and a new
                    // row is created only when the table is empty.
                    if (mdtblLastLogon.Rows.Count == 0)
                    {
                        objLog.Debug(" create new empty row if no row exist");
                        row = mdtblLastLogon.NewRow();
                    }
                    else
                    {
                        row = mdtblLastLogon.Rows[0];
                    }

                    row[Columns.WindowUserName] = _windowUserName;
                    row[Columns.SpUserName] = _spUserName;
                    row[Columns.SpSiteUrl] = _spSiteUrl;
                    // The enum value goes into the Int32 column.
                    row[Columns.CredentialsType] = _credentialsType;

                    // Count is still 0 here only for a newly created row, since NewRow does not
                    // add it.
                    if (mdtblLastLogon.Rows.Count == 0)
                    {
                        mdtblLastLogon.Rows.Add(row);
                    }
                }

                if (!mdsetralneDorLogon.Tables.Contains(McstrdtblLastLogon))
                {
                    mdsetralneDorLogon.Tables.Add(mdtblLastLogon);
                }

                objLog.Debug("Save Last Logon Details :Success");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }

        //Private function to create DataColumn. This functionis to create flexibility in Define XML Column names
        private void CreateDataColumn(string pstrTableName)
        {
            try
            {
                objLog.Debug(" Creating Data Column :Started, parameter pstrTableName: " + pstrTableName);
                // mdtblLastLogon is always named "LastLogon", new or read, so any other name
                // builds the site-list column instead.
                if (pstrTableName == mdtblLastLogon.TableName)
                {

                    // Captions come from resources; AddColumn skips any column already present, so
                    // repeated calls add nothing.
                    AddColumn(mdtblLastLogon, Columns.WindowUserName, ColumnTypes.WindowUserName, CentralResource.IDC_WinUName);
                    AddColumn(mdtblLastLogon, Columns.SpUserName, ColumnTypes.SpUserName, CentralResource.IDC_SpUName);
                    AddColumn(mdtblLastLogon, Columns.SpSiteUrl, ColumnTypes.SpSiteUrl, CentralResource.IDC_SpEsSiteUrl);
                    AddColumn(mdtblLastLogon, Columns.CredentialsType, ColumnTypes.CredentialsType, CentralResource.IDC_CredOrNW);
                }
                else
                {

                    AddColumn(mdtblSiteListItems, Columns.SpSiteUrl, ColumnTypes.SpSiteUrl, CentralResource.IDC_SpEsSiteUrl);
                }

                objLog.Debug(" Creating Data Column :Success");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }

        }
        //Private function to handle AddColumn
        private void AddColumn(DataTable pdtbl, string pstrColumnName, string pstrType, string pstrCaption)
        {
            try
            {

                objLog.Debug(" Adding Column :Started");
                // An existing column is kept as it is, including its type and caption.
                if (!pdtbl.Columns.Contains(pstrColumnName))
                {
                    // Type.GetType resolves the "System.String" and "System.Int32" names from
                    // ColumnTypes.
                    DataColumn column = new DataColumn(pstrColumnName, System.Type.GetType(pstrType));
                    pdtbl.Columns.Add(column);
                    pdtbl.Columns[pstrColumnName].Caption = pstrCaption;
                }
                objLog.Debug(" Adding Column :Started");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }


        private void Load()
        {
            try
            {
                // New dictionary on each call, so the Add calls below cannot hit duplicate keys.
                _connDetails = new Dictionary<string, object>();
                
                objLog.Debug(" Load xml file and populate class property :Started");
                // Only the LastLogon table field is reset here; mdtblSiteListItems keeps its
                // previous value.
                mdsetralneDorLogon = new DataSet(McstrDataSetName);
                mdtblLastLogon = new DataTable(McstrdtblLastLogon);

                mdsetralneDorLogon.ReadXml(mstrFileName);

                DataRow dr;
                //check both settings data set and last logon table has rows and assign value to user properties
                if (mdsetralneDorLogon.Tables.Count >= 2 && mdsetralneDorLogon.Tables[0].Rows.Count > 0)
                {
                    if (mdsetralneDorLogon.Tables.Contains(McstrdtblLastLogon))
                    {
                        mdtblLastLogon = mdsetralneDorLogon.Tables[McstrdtblLastLogon];
                    }

                    // Row 0 is the single row that SaveLastLogon maintains.
                    dr = mdtblLastLogon.Rows[0];
                    //If Table Contain Column = WindowUserName
                    if (mdtblLastLogon.Columns.Contains(Columns.WindowUserName))
                    {
                        objLog.Debug(" Contain window user name");
                        // A DBNull cell leaves the field at its current value, the empty string on
                        // a fresh instance.
                        if (dr[Columns.WindowUserName] != System.DBNull.Value)
                        {
                            _windowUserName = dr[Columns.WindowUserName].ToString();
                        }
                    }

                    //if Table Contain Column = SpUserName
                    if (mdtblLastLogon.Columns.Contains(Columns.SpUserName))
                    {
                        objLog.Debug(" Contain SPuser name");
                        if (dr[Columns.SpUserName] != System.DBNull.Value)
                        {
                            _spUserName = dr[Columns.SpUserName].ToString();
                        }
                    }


                    //if Table Contain Column = SpSiteUrl
                    if (mdtblLastLogon.Columns.Contains(Columns.SpSiteUrl))
                    {
                        objLog.Debug(" Contain SpSiteUrl");
                        if (dr[Columns.SpSiteUrl] != System.DBNull.Value)
                        {
                            _spSiteUrl = dr[Columns.SpSiteUrl].ToString();
                        }
                    }

                    //if Table Contain Column = CredentialsType
                    if (mdtblLastLogon.Columns.Contains(Columns.CredentialsType))
                    {
                        objLog.Debug(" Contain CredentialsType");
                        if (dr[Columns.CredentialsType] != System.DBNull.Value)
                        {
                            _credentialsType = (EnuCredentialsType)dr[Columns.CredentialsType];
                        }
                    }
                }
              
                string nUserDomain = _spUserName;
                if (nUserDomain.Contains("\\"))
                {
                    int ichar = nUserDomain.IndexOf("\\");
                    nUserDomain = nUserDomain.Substring(0, ichar);
                }

                // Both branches set the same five keys; only the Credentials value differs,
                // "Default" or "Network". UserName takes the Windows user name, and Password is
                // always empty.
                if (_credentialsType == EnuCredentialsType.Default)
                {
                    _connDetails.Add("UserName", _windowUserName);
                    _connDetails.Add("Password", string.Empty);
                    _connDetails.Add("CentralURL", _spSiteUrl);
                    _connDetails.Add("Credentials", "Default");
                    _connDetails.Add("Domain", nUserDomain);
                }
                else
                {
                    _connDetails.Add("UserName", _windowUserName);
                    _connDetails.Add("Password", string.Empty);
                    _connDetails.Add("CentralURL", _spSiteUrl);
                    _connDetails.Add("Credentials", "Network");
                    _connDetails.Add("Domain", nUserDomain);
                }

                objLog.Debug(" Load xml file and populate class property :Success");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException(ex.Message, ex);
            }
        }
        #endregion
    }
}
