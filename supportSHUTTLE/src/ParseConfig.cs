/*
 * Builds a timestamped XML support report by walking a schema-validated config file and writing
 * what helper classes report for each entry. The constructor fixes the output path and creates its
 * folder. Parse opens both files, writes the header, streams every config element through
 * PopulateXML, which dispatches on the current category name to one Populate method, and then
 * writes the footer and copies the stylesheet beside the report. The reader, writer and streams
 * are fields that every Populate method uses directly, so those methods only work while Parse is
 * running.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Windows.Forms;

namespace supportSHUTTLE
{
    class ParseConfig
    {
        /// <summary>
        /// Created in Parse and shared by every Populate and Write method, which write into
        /// whatever element is currently open: the root or the current category group.
        /// </summary>
        private XmlWriter mobjXmlWriter;
        private XmlReader mobjXmlReader;
        /// <summary>
        /// Built by ValidateConfigFile with the schema and the throwing handler; it has to exist
        /// before XmlReader.Create runs in Parse.
        /// </summary>
        private XmlReaderSettings mobjXmlReaderSettings;
        /// <summary>
        /// Not assigned anywhere in this class, so XmlWriter.Create receives null and the writer
        /// runs with default settings.
        /// </summary>
        private XmlWriterSettings mobjXmlWriterSettings;
        private XmlSchemaSet objXmlSchemaSet;

        /// <summary>
        /// Both streams are opened in Parse and closed in its finally block. The XML reader and
        /// writer built over them leave their streams open by default, so each stream needs its own
        /// Close.
        /// </summary>
        private FileStream mobjReadFileStream;
        private FileStream mobjWriteFileStream;

        private string mstrDataFileName;
        /// <summary>
        /// Holds the file name with a leading backslash: supportSHUTTLE_ followed by month, day,
        /// two-digit year, an underscore, 24-hour time and .xml. It is appended straight to
        /// mstrFilePath, and the backslash is stripped wherever the bare name is shown.
        /// </summary>
        private string mstrDataFile;
        private string mstrFilePath;

        /// <summary>
        /// Set by the constructor; PopulatePVerInfo checks it to decide whether a name ending in
        /// (64 bit) gets the 64-bit registry lookup.
        /// </summary>
        private OSInfo.Platform objPlatform = OSInfo.Platform.Unknown;

        /// <summary>
        /// Static, yet replaced by a new empty list on every constructor call; PopulateLicenseInfo
        /// reads one set of license files per entry it holds.
        /// </summary>
        private static System.Collections.ArrayList objInstPathArray;
        private RegistryHandler objRegistryHandler;

        /// <summary>
        /// Prepares everything except the files: an empty install path list, the registry helper,
        /// the platform and the output path. The output folder is created here, before Parse runs.
        /// </summary>
        public ParseConfig()
        {
            objInstPathArray = new System.Collections.ArrayList();
            objRegistryHandler = new RegistryHandler();

            objPlatform = OSInfo.GetPlatform();

            GetPath();
        }

        private void GetPath()
        {
            // The folder comes from the report options under the key Folder_Log.
            mstrFilePath = ReadTxOptions.GetReportFolder("Folder_Log");
            // The timestamp is taken once, so the name stays fixed for the life of this object.
            // Two runs in the same second produce the same name, and FileMode.Create in Parse then
            // overwrites the earlier report.
            mstrDataFile = @"\supportSHUTTLE_" + System.DateTime.Now.ToString("MMddyy_HHmmss") + ".xml";

            // Creating the folder up front lets the FileStream in Parse succeed on a first run.
            if(!Directory.Exists(mstrFilePath))
            {
                Directory.CreateDirectory(mstrFilePath);
            }

            mstrDataFileName = mstrFilePath + mstrDataFile;

        }

        //Create XML file and parse config file to get data
        public void Parse()
        {
            // Any exception here, including a schema error raised while reading, stops the report
            // at that point. The finally block still closes everything, and then reveals the file
            // only when the report is complete, else shows the errors.
            bool blnCompleted = false;
            try
            {
                // The config, schema and stylesheet are all looked up in Common.XmlFilePath. A
                // missing config file throws here, before the output file is created.
                mobjReadFileStream = new FileStream(Common.XmlFilePath + @"\supportconfig.xml", FileMode.Open, FileAccess.Read);
                mobjWriteFileStream = new FileStream(mstrDataFileName, FileMode.Create, FileAccess.ReadWrite);

                //Validate and read config file
                ValidateConfigFile();

                //Create XML reader and writer to read xml config file and write data into XML file.
                mobjXmlReader = XmlReader.Create(mobjReadFileStream, mobjXmlReaderSettings);
                mobjXmlWriter = XmlWriter.Create(mobjWriteFileStream, mobjXmlWriterSettings);

                // Holds the current category name. It is set by the first element, and afterwards
                // only by an element without attributes whose name differs. Elements with
                // attributes leave it unchanged, so each item is dispatched to its enclosing
                // category's handler.
                string  strTemp = "";
                             
                mobjXmlWriter.WriteStartDocument();
                mobjXmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"supportshuttle.xsl\"");

                mobjXmlWriter.WriteStartElement(Enum.GetName(typeof(xmlRoot), xmlRoot.supportshuttle));

                WriteHeaderInfo();

                // Validation happens as Read advances, so a schema violation can surface midway,
                // after part of the report has already been written.
                while (mobjXmlReader.Read())
                {
                    // The root element is skipped because its start tag was already written above.
                    if (mobjXmlReader.NodeType == XmlNodeType.Element && mobjXmlReader.Name != Enum.GetName(typeof(xmlRoot), xmlRoot.supportshuttle))
                    {

                        // Worked case: a category appversioninfo followed by an item element
                        // carrying a read attribute leaves strTemp as appversioninfo; the next
                        // attribute-less element, say productvinfo, replaces it.
                        if (strTemp == "" || (strTemp != mobjXmlReader.Name && !mobjXmlReader.HasAttributes))
                        {
                            strTemp = mobjXmlReader.Name;
                        }

                        // Category and item elements both go through PopulateXML; each handler
                        // tells them apart by HasAttributes.
                        PopulateXML(strTemp);

                    }
                }

                // Closes the last category opened by a handler. The root stays open so the footer
                // lands inside it, and WriteEndDocument then closes the root.
                mobjXmlWriter.WriteEndElement();

                WriteFooterInfo();

                mobjXmlWriter.WriteEndDocument();

                // Write supportshuttle XSL file & CSS file in report directory.
                if (File.Exists(Common.XmlFilePath + @"\supportshuttle.xsl"))
                {
                    // The report's processing instruction refers to supportshuttle.xsl by a
                    // relative name, so the stylesheet and its CSS are copied beside the report.
                    // WriteAllLines overwrites any earlier copy, and a missing source file is
                    // skipped without notice.
                    File.WriteAllLines(mstrFilePath + @"\supportshuttle.xsl", File.ReadAllLines(Common.XmlFilePath + @"\supportshuttle.xsl", System.Text.Encoding.Default));
                }

                if (File.Exists(Common.XmlFilePath + @"\supportshuttle.css"))
                {

                    File.WriteAllLines(mstrFilePath + @"\supportshuttle.css", File.ReadAllLines(Common.XmlFilePath + @"\supportshuttle.css", System.Text.Encoding.Default));
                }
                blnCompleted = true;
            }
            catch (Exception objException)
            {
                // Records the failing method and the message in the shared ErrorObject, whose
                // Message the finally block shows.
                ErrorObject.Append(objException.TargetSite.ToString(), objException.Message);
            }
            finally
            {
                // The writer is closed first so that its buffered output is flushed into the write
                // stream before that stream is closed.
                if (mobjXmlWriter != null)
                {
                    mobjXmlWriter.Close();
                }
                if (mobjXmlReader != null)
                {
                    mobjXmlReader.Close();
                }
                if (mobjReadFileStream != null)
                {
                    mobjReadFileStream.Close();
                }
                if (mobjWriteFileStream != null)
                {
                    mobjWriteFileStream.Close();
                }


                if (!blnCompleted)
                {
                    MessageBox.Show(ErrorObject.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Substring(1) drops the leading backslash so the dialog shows the bare file
                    // name. The path handed to Explorer also drops the folder's last character
                    // before Path.Combine joins the two. For example, a folder ending in Logs plus
                    // a backslash gives that folder joined with supportSHUTTLE_ and the timestamp.
                    MessageBox.Show("Support information is generated successfully." + Environment.NewLine + Environment.NewLine + "Detail of generated support file is as follows:" + Environment.NewLine + Environment.NewLine + "Location: " + mstrFilePath + "\t\t" + Environment.NewLine + "File Name: " + mstrDataFile.Substring(1), "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Explorer's /select, switch opens the folder with the new report highlighted. The
                    // path is quoted so that it reaches Explorer whole, backslashes and blanks included.
                    System.Diagnostics.Process.Start("Explorer", @"/select,""" + Path.Combine(mstrFilePath.Substring(0, (mstrFilePath.Length) - 1), mstrDataFile.Substring(1)) + @"""");
                }
            }

        }

        private void WriteFooterInfo()
        {
            AssemblyName objAssemblyName;

            objAssemblyName = Assembly.GetExecutingAssembly().GetName();
            mobjXmlWriter.WriteStartElement("footerdata");

            mobjXmlWriter.WriteElementString("CopyRight", "COPYRIGHT " + "2008-2012, TALBEREN, LLC.");
            mobjXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Adds a headerdata element with the running assembly's name and version and today's date
        /// in the current culture's short format. It is written right after the root opens, before
        /// any category.
        /// </summary>
        private void WriteHeaderInfo()
        {
            AssemblyName objAssemblyName;

            objAssemblyName = Assembly.GetExecutingAssembly().GetName();
            mobjXmlWriter.WriteStartElement("headerdata");

            mobjXmlWriter.WriteElementString("Header", objAssemblyName.Name);
            mobjXmlWriter.WriteElementString("Version", objAssemblyName.Version.ToString());
            mobjXmlWriter.WriteElementString("ReportDate", System.DateTime.Now.ToShortDateString());
    
            mobjXmlWriter.WriteEndElement();

        }
        
        /// <summary>
        /// Despite its name, nothing is checked here: it only builds the reader settings, loading
        /// supportconfig.xsd for the empty namespace. Checking happens as the reader advances. A
        /// missing or invalid schema file throws from Add inside Parse's try block.
        /// </summary>
        private void ValidateConfigFile()
        {
            objXmlSchemaSet = new XmlSchemaSet();
            objXmlSchemaSet.Add("", Common.XmlFilePath + @"\supportconfig.xsd");

            mobjXmlReaderSettings = new XmlReaderSettings();
            mobjXmlReaderSettings.Schemas = objXmlSchemaSet;
            mobjXmlReaderSettings.ValidationType = System.Xml.ValidationType.Schema;
            mobjXmlReaderSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(objXmlReaderSettings_ValidationEventHandler);
        }

        /// <summary>
        /// Turns any reported validation problem into an exception thrown out of the reader's Read
        /// call, which Parse catches. The details in e are not passed on.
        /// </summary>
        private void objXmlReaderSettings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            throw new Exception("XML file is not in consistent state.");
        }


        /// <summary>
        /// Maps a category name to its handler, ignoring case. Enum.Parse throws on a name that is
        /// not a Categories member, and that stops the whole report.
        /// </summary>
        private void PopulateXML(string pstrTemp)
        {
            Categories objCategories = (Categories)Enum.Parse(typeof(Categories), pstrTemp, true);
            switch (objCategories)
            {
                case Categories.appversioninfo:
                    PopulateAppVersionInfo(pstrTemp);
                    break;
                case Categories.productvinfo:
                    PopulatePVerInfo(pstrTemp);
                    break;
                case Categories.envsettings:
                    PopulateEnvSettings(pstrTemp);
                    break;
                case Categories.connectivity:
                    PopulateConnectivity(pstrTemp);
                    break;
                case Categories.tracefiles:
                    PopulateTraceFiles(pstrTemp);
                    break;
                case Categories.objects:
                    PopulateObjects(pstrTemp);
                    break;
                case Categories.registrykeys:
                    PopulateRegKeys(pstrTemp);
                    break;
                case Categories.cmdparams:
                    PopulateCmdParamsInfo(pstrTemp);
                    break;
                case Categories.user:
                    PopulateUserInfo(pstrTemp);
                    break;
                case Categories.assemblies:
                    PopulateAssemblyInfo(pstrTemp);
                    break;
                case Categories.licensefileinfo:
                    PopulateLicenseInfo(pstrTemp);
                    break;
                default:
                    if (mobjXmlReader.Name != Enum.GetName(typeof(xmlRoot), xmlRoot.supportshuttle))
                    {
                        mobjXmlWriter.WriteEndElement();
                    }
                    break;
            }

        }

        /// <summary>
        /// For an item element, writes License entries for each path in objInstPathArray when read
        /// is TRUE, then writes the license folder's entries whatever read says. Only LicFileInfo
        /// results are written; other objects are skipped.
        /// </summary>
        private void PopulateLicenseInfo(string pstrTemp)
        {
            System.Collections.ArrayList strArray;

            // Every handler uses the same split: an element with attributes is an item, and one
            // without is the category element itself. The category element closes the group left
            // open by the previous category and opens its own.
            if (mobjXmlReader.HasAttributes)
            {
                // The value is trimmed and upper-cased, so true or " True " also match. An element
                // with attributes but no read attribute makes GetAttribute return null, and Trim
                // then throws, which ends the report.
                if ((mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE"))
                {
                    foreach (string strInstPath in objInstPathArray)
                    {
                        System.Collections.ArrayList objList = LicenseFile.GetContent(strInstPath);

                        foreach (object objTemp in objList)
                        {
                            if (objTemp is LicFileInfo)
                            {
                                WriteNameValuePair("License", ((LicFileInfo)objTemp).Name, ((LicFileInfo)objTemp).Content);
                            }
                        }
                    }
                }

                strArray = LicenseFile.GetContentFromLicenseFolder(null, null);

                foreach (object content in strArray)
                {
                    if (content is LicFileInfo)
                    {
                        WriteNameValuePair("License", ((LicFileInfo)content).Name, ((LicFileInfo)content).Content);
                    }
                }

            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Writes the element text as an Assembly name with an empty value; no version is looked
        /// up.
        /// </summary>
        private void PopulateAssemblyInfo(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if ((mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE"))
                {
                    string assemblyName = mobjXmlReader.ReadString().Trim();
                    string assemblyVersion = "";
                    WriteNameValuePair("Assembly", assemblyName, assemblyVersion);
                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Writes four info pairs about the current user taken from UserDetail; Role and Type are
        /// written by their enum member names.
        /// </summary>
        private void PopulateUserInfo(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if ((mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE"))
                {
                    User objUser = UserDetail.GetCurrentUserDetails();
                    WriteNameValuePair("info", "Name", objUser.Name);
                    WriteNameValuePair("info", "User Role", objUser.Role.ToString());
                    WriteNameValuePair("info", "User Type", objUser.Type.ToString());
                    WriteNameValuePair("info", "Authentication Type", objUser.AuthenticationType);
                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Writes a Param group only when CmdParams.Read returns a non-null Header; each Data entry
        /// becomes a name/value pair inside that group.
        /// </summary>
        private void PopulateCmdParamsInfo(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if ((mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE"))
                {
                    CMDParams objCMDParams = new CMDParams();

                    objCMDParams = CmdParams.Read();

                    if (objCMDParams.Header != null)
                    {
                        mobjXmlWriter.WriteStartElement("Param");
                        mobjXmlWriter.WriteElementString("Header", objCMDParams.Header);

                        foreach (Data objData in objCMDParams.objData)
                        {
                            WriteNameValuePair("Data", objData.Name, objData.Value);
                        }
                        mobjXmlWriter.WriteEndElement();
                    }
                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Whatever the read flag says, writes an element named after the item that holds a fixed
        /// not-supported text; no object data is gathered.
        /// </summary>
        private void PopulateObjects(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if (mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE")
                {
                    mobjXmlWriter.WriteElementString(mobjXmlReader.Name, "Not supported in this version.");
                }
                else
                {
                    mobjXmlWriter.WriteElementString(mobjXmlReader.Name, "Not supported in this version.");
                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// When read is TRUE, parses the element text as a TraceFiles name and writes a fixed
        /// not-supported pair for it; Enum.Parse throws on any other name. Any other read value
        /// writes an empty element named after the current node.
        /// </summary>
        private void PopulateTraceFiles(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if (mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE")
                {
                    TraceFiles objTraceFile = (TraceFiles)Enum.Parse(typeof(TraceFiles), mobjXmlReader.ReadString().Trim(), true);

                    switch (objTraceFile)
                    {
                        case TraceFiles.rfctrace:
                            WriteNameValuePair("Trace", "rfc Trace", "Not supported in this version.");
                            break;

                        case TraceFiles.shuttletrace:
                            WriteNameValuePair("Trace", "SHUTTLE Trace", "Not supported in this version.");

                            break;
                    }
                    // Writes an element named after the reader's current node, with the category
                    // name as its text.
                    mobjXmlWriter.WriteElementString(mobjXmlReader.Name, pstrTemp);
                }
                else
                {
                    mobjXmlWriter.WriteElementString(mobjXmlReader.Name, "");
                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// The element text picks the check. firewall writes the upper-cased result of
        /// FireWallSettings.IsEnabled, and website writes what Website.Reachability returns for a
        /// fixed address. Numeric text that names no member writes nothing, because the switch has
        /// no default.
        /// </summary>
        private void PopulateConnectivity(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if (mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE")
                {
                    Connectivity objConnectivity = (Connectivity)Enum.Parse(typeof(Connectivity), mobjXmlReader.ReadString().Trim(), true);

                    switch (objConnectivity)
                    {
                        case Connectivity.firewall:
                            WriteNameValuePair("Item", "Firewall Enabled", FireWallSettings.IsEnabled().ToUpper());
                            break;

                        case Connectivity.website:
                            WriteNameValuePair("Item", "WebSite (www.talberen.example) Reachable", Website.Reachability("http://www.talberen.example"));
                            break;
                    }

                }

            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Each setting is wrapped in its own group element. registry writes two separate
        /// RegistrySettings groups, one for each add-in type passed to Addin.CheckXLAddinStatus.
        /// </summary>
        private void PopulateEnvSettings(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if (mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE")
                {
                    EnvSettings objEnvSettings = (EnvSettings)Enum.Parse(typeof(EnvSettings), mobjXmlReader.ReadString().Trim(), true);
                    switch (objEnvSettings)
                    {
                        case EnvSettings.oslanguage:
                            mobjXmlWriter.WriteStartElement("OSSettings");
                            WriteNameValuePair("Setting", "Operating System Language", Language.GetOSLanguage());
                            WriteNameValuePair("Setting", "Language Pack installed", Language.GetPackLanguage());
                            mobjXmlWriter.WriteEndElement();
                            break;

                        case EnvSettings.regional:
                            RegionalSettings objRegionalSetting = RSettings.GetSettings();

                            mobjXmlWriter.WriteStartElement("RegionalSettings");
                            WriteNameValuePair("Setting", "Language", objRegionalSetting.Language);
                            WriteNameValuePair("Setting", "DateTime Format", objRegionalSetting.DateTimeFormat);
                            WriteNameValuePair("Setting", "Decimal Separator", objRegionalSetting.DecimalSeparator);
                            WriteNameValuePair("Setting", "Digit Grouping Symbol", objRegionalSetting.DigitGroupingSymbol);
                            mobjXmlWriter.WriteEndElement();
                            break;


                        case EnvSettings.registry:
                            mobjXmlWriter.WriteStartElement("RegistrySettings");
                            WriteNameValuePair("Setting", "(Transaction) Excel Add-in", Addin.CheckXLAddinStatus(Addin.AddinType.RUNNER_For_TRANSACTION));
                            mobjXmlWriter.WriteEndElement();

                            mobjXmlWriter.WriteStartElement("RegistrySettings");
                            WriteNameValuePair("Setting", "(Query) Excel Add-in", Addin.CheckXLAddinStatus(Addin.AddinType.RUNNER_For_QUERY));
                            mobjXmlWriter.WriteEndElement();
                            break;

                        case EnvSettings.shuttlesettings:
                            mobjXmlWriter.WriteStartElement("SHUTTLESettings");
                            WriteNameValuePair("Setting", "SHUTTLE Settings", "Not supported in this version."); 
                            mobjXmlWriter.WriteEndElement();
                            break;
                    }

                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Parses the element text as an AppVersionInfo name and writes one Application pair from
        /// the matching helper; sapserver always writes a fixed disconnected text.
        /// </summary>
        private void PopulateAppVersionInfo(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if (mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE")
                {
                    string strTemp = mobjXmlReader.ReadString().Trim();

                    AppVersionInfo objAppVersionInfo = (AppVersionInfo)Enum.Parse(typeof(AppVersionInfo), strTemp, true);

                    MyFileInfo objMyFileInfo;

                    switch (objAppVersionInfo)
                    {
                        case AppVersionInfo.dotnetframework:
                            WriteNameValuePair("Application", ".Net Framework", MSDotNet.GetVersion());
                            break;

                        case AppVersionInfo.operatingsystem:
                            WriteNameValuePair("Application", "Operating System", OSInfo.GetVersion());
                            break;

                        case AppVersionInfo.msexcel:
                            WriteNameValuePair("Application", "Microsoft Excel", MSExcel.GetVersion());
                            break;

                        case AppVersionInfo.msaccess:
                            WriteNameValuePair("Application", "Microsoft Access", MSAccess.GetVersion());
                            break;

                        case AppVersionInfo.sapgui:
                            WriteNameValuePair("Application", "SAPGui", SAPGuiVersion.GetVersion());
                            break;

                        case AppVersionInfo.sapserver:
                            WriteNameValuePair("Application", "SAP Server", "Disconnected, User not logged on.");
                            break;

                        case AppVersionInfo.txshuttle:
                            {
                                // The lookup key is the config text in lower case; a null Version
                                // is reported as Not Installed.
                                objMyFileInfo = objRegistryHandler.GetProductDetail(strTemp.ToLower(), false);
                                WriteNameValuePair("Application", "TxShuttle", objMyFileInfo.Version == null ? "Not Installed" : objMyFileInfo.Version);
                                break;
                            }

                        // Enum.Parse throws on unknown names, so this case is reached only for
                        // numeric text that names no member, such as 9, which is written as Not
                        // found.
                        default:
                            WriteNameValuePair("Application", strTemp, "Not found");
                            break;
                    }
                }
            }
            else
            {
                // This is the only handler whose category branch opens a group without closing
                // one, because the element open at this point is the root. appversioninfo
                // therefore has to be the first category in the config. If another category came
                // first, its WriteEndElement would close the root, and the writer would refuse the
                // second top-level element.
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Writes one Product group containing the name, the registry version or Not Installed, and
        /// a FileInfo child for each file GetAppFileInfo finds in the installation folder when one
        /// is known.
        /// </summary>
        private void PopulatePVerInfo(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if ((mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE"))
                {
                    string strTemp = mobjXmlReader.ReadString().Trim();
                    MyFileInfo objTemp;

                    // Worked case: on an IA64 or X64 platform, "Tool (64 bit)" becomes "Tool "
                    // once the suffix is removed, is looked up as "tool " with the 64-bit flag
                    // set, and is written as "Tool (64 Bit)" because the kept space rejoins the
                    // new suffix. On other platforms the full text, suffix included, goes to the
                    // plain lookup below.
                    if (strTemp.EndsWith("(64 bit)", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (objPlatform == OSInfo.Platform.IA64 || objPlatform == OSInfo.Platform.X64)
                        {
                            strTemp = strTemp.Replace("(64 bit)", string.Empty);
                            objTemp = objRegistryHandler.GetProductDetail(strTemp.ToLower(), true);
                            
                            mobjXmlWriter.WriteStartElement("Product");
                            mobjXmlWriter.WriteElementString("Name", strTemp + "(64 Bit)");
                            mobjXmlWriter.WriteElementString("Value", objTemp.Version == null ? "Not Installed" : objTemp.Version);

                            if (!string.IsNullOrEmpty(objTemp.InstallationFolder))
                            {
                                System.Collections.Generic.List<AppFileInfo> appInfo = GetAppFileInfo.FileVersion(objTemp.InstallationFolder);
                                foreach (AppFileInfo item in appInfo)
                                {
                                    WriteFileInfo("FileInfo", item.Name, item.Version, item.ModifiedDate, item.Size);
                                }
                            }

                            mobjXmlWriter.WriteEndElement();
                            // Returning here keeps a 64-bit item from also getting the plain
                            // lookup below.
                            return;
                        }
                    }

                    objTemp = objRegistryHandler.GetProductDetail(strTemp.ToLower(), false);
                    mobjXmlWriter.WriteStartElement("Product");
                    mobjXmlWriter.WriteElementString("Name", strTemp);
                    mobjXmlWriter.WriteElementString("Value", objTemp.Version == null ? "Not Installed" : objTemp.Version);
                    
                    if (!string.IsNullOrEmpty(objTemp.InstallationFolder))
                    {
                        System.Collections.Generic.List<AppFileInfo> appInfo = GetAppFileInfo.FileVersion(objTemp.InstallationFolder);
                        foreach (AppFileInfo item in appInfo)
                        {
                            WriteFileInfo("FileInfo", item.Name, item.Version, item.ModifiedDate, item.Size);
                        }
                    }

                    mobjXmlWriter.WriteEndElement();

                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }

        /// <summary>
        /// Looks up the element text with MyRegistry.GetKeyValue and writes the result under an
        /// element named RegisrtyKey, spelled exactly as here.
        /// </summary>
        private void PopulateRegKeys(string pstrTemp)
        {
            if (mobjXmlReader.HasAttributes)
            {
                if ((mobjXmlReader.GetAttribute("read").Trim().ToUpper() == "TRUE"))
                {
                    string strRegKeyName = mobjXmlReader.ReadString().Trim();
                    WriteNameValuePair("RegisrtyKey", strRegKeyName, MyRegistry.GetKeyValue(strRegKeyName));
                }
            }
            else
            {
                mobjXmlWriter.WriteEndElement();
                mobjXmlWriter.WriteStartElement(pstrTemp);
            }
        }
       
        /// <summary>
        /// Writes the given element with a Name child and a Value child; most report entries take
        /// this shape.
        /// </summary>
        private void WriteNameValuePair(string pstrElementName, string pstrName, string pstrValue)
        {

            mobjXmlWriter.WriteStartElement(pstrElementName);
            mobjXmlWriter.WriteElementString("Name", pstrName);
            mobjXmlWriter.WriteElementString("Value", pstrValue);
            mobjXmlWriter.WriteEndElement();

        }

        /// <summary>
        /// Writes a FileInfo element whose Name, Version, ModifiedDate and Size children are all
        /// plain text.
        /// </summary>
        private void WriteFileInfo(string pstrElementName, string pstrName, string pstrVersion, string pstrModifiedDate, string pstrSize)
        {
            mobjXmlWriter.WriteStartElement("FileInfo");
            mobjXmlWriter.WriteElementString("Name", pstrName);
            mobjXmlWriter.WriteElementString("Version", pstrVersion);
            mobjXmlWriter.WriteElementString("ModifiedDate", pstrModifiedDate);
            mobjXmlWriter.WriteElementString("Size", pstrSize);
            mobjXmlWriter.WriteEndElement();
        }

    }
}
