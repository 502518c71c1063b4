/*
 * Shows the user's settings page in an embedded browser dialog, and holds private helpers that
 * build a user-profile XML report for the calling product. CreateStyleFiles picks the stylesheet
 * and AppData subfolder from the product id, copies the XSL and CSS there, and sets strXmlFile
 * while deleting any old report. CreateXmlFromUserProfile writes the report as header, roles,
 * policies and footer, with a relative xml-stylesheet href, so the report renders only if the
 * stylesheet already sits beside it. ShowXMLInBrowser hands the finished file to the shell. All of
 * them read shared state from CentralController.Instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;
using Talberen.Central.Client.Common;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using static Talberen.Client.Central.Components.Document;

namespace Talberen.Client.Central.Components
{
    public class UserProfile
    {
        
        /// <summary>
        /// Appended after nearly every XML fragment, so the report is line-broken with the platform
        /// newline.
        /// </summary>
        private string strNewLine = Environment.NewLine;
        /// <summary>
        /// Full source path of the XSL beside the executing assembly; set only by CreateStyleFiles,
        /// and only for the TxShuttle and QShuttle product ids and their Manager variants.
        /// </summary>
        private string strStyleSheetXSL;
        
        /// <summary>
        /// AppData subfolder that starts and ends with a backslash so it can be concatenated
        /// directly; like strStyleSheetXSL, it is set only for the two product groups.
        /// </summary>
        private string strDestFolderPath;
        /// <summary>
        /// Report path chosen by CreateStyleFiles; it stays empty until that method has run.
        /// </summary>
        private string strXmlFile = string.Empty;
        /// <summary>
        /// The LOG.
        /// </summary>
        private static readonly log4net.ILog objLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Views the user profile.
        /// </summary>
        public void ViewUserProfile()
        {
            objLog.Debug("CENTRAL: View User Profile Started");
            try
            {
                objLog.Debug("CENTRAL: Show XML InBrowser Started");
                string siteUrl = string.Empty;
                // OnPremise builds the URL from SiteURL, and Claims or any higher auth type builds
                // it from ServiceURL. Any other type leaves siteUrl empty, so the dialog opens
                // with an empty Url.
                if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)
                {
                    siteUrl = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "_layouts/Talberen.Central/MySettings.aspx?");
                }
                else if (CentralController.Instance.AuthenticationType >= Constants.Authtype.Claims)
                {
                    siteUrl = UtilityFunctions.CombineUrl(CentralController.Instance.ServiceURL, "/_layouts/Talberen.Central/MySettings.aspx?");
                }

                // Sizable border and MaximizeBox let the user enlarge the settings page.
                var ofrmWebBrowser = new DlgWebBrowser { Url = siteUrl, MaximizeBox = true, FormBorderStyle = FormBorderStyle.Sizable };

                // Modal call; this method returns only after the user closes the dialog.
                ofrmWebBrowser.ShowDialog();
            }
            catch (Exception ex)
            {
                // Every failure is logged and reported with one generic message; the Success debug
                // line below still runs afterwards.
                objLog.Error("CENTRAL :" + ex.Message, ex);
                MessageBox.Show(CentralResource.IDM_User_Generic_UserProfile_Error, CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objLog.Debug("CENTRAL: View User Profile : Success");
        }

        /// <summary>
        /// Copies the stylesheet and CSS from the ralnedor folder beside the assembly into the
        /// product's folder under AppData. The XML names its stylesheet by a relative href, so
        /// these files must sit next to the report.
        /// </summary>
        private void CreateStyleFiles()
        {
            // Transaction products get ralnedor.xsl under TalbeRen\TRANSACTION, and query products
            // get ralnedor_Qs.xsl under TalbeRen\Query.
            if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttleManager)
            {
                strStyleSheetXSL = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ralnedor\\ralnedor.xsl";


                strDestFolderPath = @"\TalbeRen\TRANSACTION\";
            }
            else if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttleManager)
            {
                strStyleSheetXSL = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToString() + "\\ralnedor\\ralnedor_Qs.xsl";

                strDestFolderPath = @"\TalbeRen\Query\";
            }
            // Both product groups share the same CSS file.
            string strCSSFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ralnedor\\ralnedor.css";
            // For example, a roaming AppData of C:\AppData\Roaming plus \TalbeRen\Query\ gives
            // C:\AppData\Roaming\TalbeRen\Query\. File.Copy does not create this folder, and the
            // copies have no catch, so a missing folder throws to the caller.
            string strDestPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + strDestFolderPath;
            if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttleManager)
            {
                // Both files are copied only when at least one is missing, and overwrite is on so
                // the surviving one is replaced too. When both exist, neither is refreshed from
                // the assembly folder.
                if (!File.Exists(strDestPath + "ralnedor.css") || !File.Exists(strDestPath + "ralnedor.xsl"))
                {
                    File.Copy(strCSSFileName, strDestPath + "ralnedor.css", true);
                    File.Copy(strStyleSheetXSL, strDestPath + "ralnedor.xsl", true);
                }
            }
            else if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttleManager)
            {
                // Same rule as the transaction branch, but with the _Qs stylesheet name that the Q
                // report's href points to.
                if (!File.Exists(strDestPath + "ralnedor.css") || !File.Exists(strDestPath + "ralnedor_Qs.xsl"))
                {

                    File.Copy(strCSSFileName, strDestPath + "ralnedor.css", true);
                    File.Copy(strStyleSheetXSL, strDestPath + "ralnedor_Qs.xsl", true);
                }
            }
            // The report sits in the same folder as the stylesheet because its href is a bare file
            // name.
            strXmlFile = strDestPath + "UserProfile.xml";
            try
            {
                // Removes the previous report; File.Delete does nothing for a missing file. A
                // failure such as a locked file is only logged, so the old report stays.
                File.Delete(strXmlFile);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }


        }

        /// <summary>
        /// Shows the XML in browser.
        /// </summary>
        /// <param name="pstrXmlFile">The PSTR XML file.</param>
        private void ShowXMLInBrowser(string pstrXmlFile)
        {
            try
            {
                objLog.Debug("CENTRAL: Show XML InBrowser Started");
                // With UseShellExecute and the open verb, Windows opens the path with whatever
                // program is registered for .xml files.
                var psi = new ProcessStartInfo(pstrXmlFile);
                psi.UseShellExecute = true;
                psi.Verb = "open";
                Process.Start(psi);

                objLog.Debug("CENTRAL: Show XML InBrowser : Success");
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Creates the XML from user profile.
        /// </summary>
        /// <param name="pstrXmlFile">The PSTR XML file.</param>
        private void CreateXmlFromUserProfile(string pstrXmlFile)
        {
            objLog.Debug("CENTRAL: Creating Xml From UserProfile : Started");

            // Declared outside the try so the finally block can close it.
            StreamWriter objStreamWriter = null;

            try
            {
                // Creates the file or overwrites it; StreamWriter writes UTF-8 by default, which
                // matches the declaration written next.
                objStreamWriter = new StreamWriter(pstrXmlFile);

                objStreamWriter.WriteLine("<?xml version='1.0' encoding='utf-8'?>" + strNewLine);

                // The choice is made from enuCallingApp here, but from ProductId in
                // CreateStyleFiles. The Q-style calling apps must map to the QShuttle product ids,
                // or the href names a stylesheet that was never copied.
                switch (CentralController.Instance.CallingProductInfo.enuCallingApp)
                {
                    case EnuCallingApp.querySHUTTLE:
                    case EnuCallingApp.xSHUTTLE:
                    case EnuCallingApp.QsRunnerAddIn2000:
                    case EnuCallingApp.QsRunnerAddIn2002:
                    case EnuCallingApp.QsRunnerAddIn2003:
                    case EnuCallingApp.QsRunnerAddIn2007:
                    case EnuCallingApp.QsRunnerAddIn2010:
                        {
                            objStreamWriter.WriteLine("<?xml-stylesheet type='text/xsl' href='ralnedor_Qs.xsl'?>" + strNewLine);
                        }
                        break;
                    default:
                        {
                            objStreamWriter.WriteLine("<?xml-stylesheet type='text/xsl' href='ralnedor.xsl'?>" + strNewLine);
                        }
                        break;
                }



                // The root element wraps four sections in this order: header, roles, policies,
                // footer.
                objStreamWriter.WriteLine("<ralneDor>" + strNewLine);

                // WriteLine takes the StringBuilder as an object and writes its ToString result.
                objStreamWriter.WriteLine(GetHeader());

                objStreamWriter.WriteLine(GetRoles().ToString() + strNewLine);

                objStreamWriter.WriteLine(GetPolicies().ToString() + strNewLine);


                objStreamWriter.WriteLine(GetFooter());

                objStreamWriter.WriteLine("</ralneDor>" + strNewLine);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                // Any failure, including a malformed PolicyRule surfacing from GetPolicies, is
                // logged and rethrown wrapped with the generic profile error. The finally still
                // closes the writer, so a partially written file can remain.
                throw new BubbleUiException11(CentralResource.IDM_User_Generic_UserProfile_Error, ex);
            }
            finally
            {
                // The writer is null when the StreamWriter constructor itself threw.
                if (objStreamWriter != null)
                {
                    objStreamWriter.Close();
                    objStreamWriter.Dispose();
                }
            }

            objLog.Debug("CENTRAL: Creating Xml From UserProfile : Success");
        }

        /// <summary>
        /// Gets the policies.
        /// </summary>
        /// <returns></returns>
        private StringBuilder GetPolicies()
        {
            StringBuilder objPoliciesXml = new StringBuilder();

            // Policies are filtered by product name only, with the other two filters passed as
            // null. ToList runs the query once before the loop.
            IEnumerable<IPolicy> userPolicies = CentralController.Instance.CentralContext.GetPoliciesForUser(CentralController.Instance.CallingProductInfo.ProductName, null, null);
            var iPolicies = userPolicies.ToList<IPolicy>();
            objLog.Debug("CENTRAL: Getting Policies : Started");
            // The header block carries localized column captions for the XSL. Transaction and
            // query products get different extra captions, matching the per-policy fields written
            // below.
            objPoliciesXml.Append("<PoliciesHeaderData>" + strNewLine);
            objPoliciesXml.Append("<Title>" + CentralResource.IDS_PoliciesAsssigned + "</Title>" + strNewLine);
            objPoliciesXml.Append("<PolicyName>" + CentralResource.IDS_PolicyName + "</PolicyName>" + strNewLine);
            objPoliciesXml.Append("<Description>" + CentralResource.IDS_Description + "</Description>" + strNewLine);
            objPoliciesXml.Append("<SAPServer>" + CentralResource.IDS_SAPServers + "</SAPServer>" + strNewLine);
            if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttleManager)
            {
                objPoliciesXml.Append("<AllowedSAPObjects>" + CentralResource.IDS_AllowedSAPObjects + "</AllowedSAPObjects>" + strNewLine);
                objPoliciesXml.Append("<DisallowedSAPObjects>" + CentralResource.IDS_DisallowedSAPObjects + "</DisallowedSAPObjects>" + strNewLine);
                objPoliciesXml.Append("<ExecutionsPerJob>" + CentralResource.IDS_ExecutionsPerJob + "</ExecutionsPerJob>" + strNewLine);
            }
            else if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttleManager)
            {
                objPoliciesXml.Append("<AllowedSystemUsageLevels>" + CentralResource.IDS_AllowedSystemUsageLevels + "</AllowedSystemUsageLevels>" + strNewLine);
                objPoliciesXml.Append("<MaxRecordsExtractedPerRun>" + CentralResource.IDS_MaxRecordsExtractedPerRun + "</MaxRecordsExtractedPerRun>" + strNewLine);
                objPoliciesXml.Append("<AllowedSAPTables>" + CentralResource.IDS_AllowedSAPTables + "</AllowedSAPTables>" + strNewLine);
                objPoliciesXml.Append("<DisAllowedSAPTables>" + CentralResource.IDS_DisAllowedSAPTables + "</DisAllowedSAPTables>" + strNewLine);
            }
            objPoliciesXml.Append("<TimeZone>" + CentralResource.IDS_TimeZone + "</TimeZone>" + strNewLine);
            objPoliciesXml.Append("</PoliciesHeaderData>" + strNewLine);
            objPoliciesXml.Append("<policies>" + strNewLine);

            // Declared outside the loop but reassigned on every transaction-product iteration, so
            // no value carries over between policies.
            string strExecPerJob = string.Empty;

            foreach (var userPolicy in iPolicies)
            {
                objPoliciesXml.Append("\t<policy>" + strNewLine);
                // Values go in CDATA so characters like < and & in names and descriptions do not
                // break the XML.
                objPoliciesXml.Append("\t\t<Name>  <![CDATA[" + userPolicy.Name + "]]></Name> " + strNewLine);
                objPoliciesXml.Append("\t\t<Description>  <![CDATA[" + userPolicy.Description + "]]></Description> " + strNewLine);
                objPoliciesXml.Append("\t\t<SAPServer>  <![CDATA[" + userPolicy.ServerTypeMaster.Description + "]]></SAPServer>" + strNewLine);
                
                // PolicyRule must be well-formed XML; XDocument.Parse throws otherwise, and this
                // method has no catch.
                XDocument xdoc = XDocument.Parse(userPolicy.PolicyRule);
                if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.TxShuttleManager)
                {
                    objLog.Debug("CENTRAL: ProductGroupID TxShuttle");
                    // The explicit string cast on an XElement gives null when the element is
                    // missing, so a missing element is handled like an empty one.
                    string txTranPerRun = (string)xdoc.Root.Element("TransactionsperRun");
                    // For example, "5" is shown as 5, while "0", empty or a missing element is
                    // shown as *.
                    if (txTranPerRun == "0" || string.IsNullOrEmpty(txTranPerRun))
                    {
                        strExecPerJob = "*";
                    }
                    else
                    {
                        strExecPerJob = txTranPerRun;
                    }
                    objPoliciesXml.Append("\t\t<AllowSapObj>  <![CDATA[" + (string)xdoc.Root.Element("AllowSAPtransactions") + "]]></AllowSapObj>" + strNewLine);
                    objPoliciesXml.Append("\t\t<DisAllowSapObj>  <![CDATA[" + (string)xdoc.Root.Element("DisallowSAPtransactions") + "]]></DisAllowSapObj> " + strNewLine);
                    objPoliciesXml.Append("\t\t<ExecutionsPerJob>  <![CDATA[" + strExecPerJob + "]]></ExecutionsPerJob> " + strNewLine);
                }
                else if (CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttle || CentralController.Instance.CallingProductInfo.ProductId == (long)ProductId.QShuttleManager)
                {
                    int intValue = 0;
                    // Unlike the cast above, .Value throws when an element is missing, so a Q
                    // policy rule needs all four elements. Non-numeric usage text leaves intValue
                    // at 0, which lists no levels.
                    int.TryParse(xdoc.Root.Element("AllowedSystemUsageLevels").Value, out intValue);
                    string recPerRun = xdoc.Root.Element("RecordsPerRun").Value;
                    string allowedTable = xdoc.Root.Element("AllowedTable").Value;
                    string disallowedTable = xdoc.Root.Element("DisAllowedTable").Value;
                    // Convert.ToInt32 throws FormatException when RecordsPerRun is not numeric; an
                    // empty value or 0 shows as *.
                    if (string.IsNullOrEmpty(recPerRun) || Convert.ToInt32(recPerRun) == 0)
                    {
                        recPerRun = "*";
                    }

                    string strAllowedSysUsageLevel = string.Empty;
                    // The usage value is a bit mask. Each level whose flag is set adds its display
                    // text followed by a comma, except High, which is always last.
                    if ((intValue & (int)EnuQuerySystemUsageLevel.Low) > 0)
                    {
                        strAllowedSysUsageLevel += UtilityFunctions.GetSystemUsageLevelStructFromEnum(EnuQuerySystemUsageLevel.Low) + ",";
                    }

                    if ((intValue & (int)EnuQuerySystemUsageLevel.Medium) > 0)
                    {
                        strAllowedSysUsageLevel += UtilityFunctions.GetSystemUsageLevelStructFromEnum(EnuQuerySystemUsageLevel.Medium) + ",";
                    }

                    if ((intValue & (int)EnuQuerySystemUsageLevel.High) > 0)
                    {
                        strAllowedSysUsageLevel += UtilityFunctions.GetSystemUsageLevelStructFromEnum(EnuQuerySystemUsageLevel.High);
                    }
                    // Strips the comma left behind when High is not set; for example, Low and
                    // Medium give "Low,Medium," and then "Low,Medium".
                    strAllowedSysUsageLevel = strAllowedSysUsageLevel.EndsWith(",", System.StringComparison.InvariantCultureIgnoreCase) ? strAllowedSysUsageLevel.Remove(strAllowedSysUsageLevel.LastIndexOf(",")) : strAllowedSysUsageLevel;
                    objPoliciesXml.Append("\t\t<AllowedSystemUsageLevels>  <![CDATA[" + strAllowedSysUsageLevel + "]]></AllowedSystemUsageLevels>" + strNewLine);
                    objPoliciesXml.Append("\t\t<MaxRecordsExtractedPerRun>  <![CDATA[" + recPerRun + "]]></MaxRecordsExtractedPerRun>" + strNewLine);
                    objPoliciesXml.Append("\t\t<AllowedSAPTables>  <![CDATA[" + allowedTable + "]]></AllowedSAPTables>" + strNewLine);
                    objPoliciesXml.Append("\t\t<DisAllowedSAPTables>  <![CDATA[" + disallowedTable + "]]></DisAllowedSAPTables>" + strNewLine);
                }

                // A null TimeZoneId or "-1" means no schedule section; only otherwise are the time
                // zone and the schedules written.
                if (userPolicy.TimeZoneId != null && userPolicy.TimeZoneId != "-1")
                {
                    objPoliciesXml.Append("\t\t<TimeZoneInformation>  <![CDATA[" + userPolicy.TimeZoneId + "]]></TimeZoneInformation> " + strNewLine);

                    string stTimeS = string.Empty;
                    // Each schedule writes its numeric AccessType, then captions and details for
                    // that type. The captions are repeated per schedule and have no newline after
                    // them.
                    foreach (IPolicySchedule pr in userPolicy.PolicySchedules)
                    {
                        int intAccessValue = pr.AccessType;
                        objLog.Debug("CENTRAL: AccessType : " + intAccessValue);

                        objPoliciesXml.Append("\t\t<AccessType>" + intAccessValue.ToString() + "</AccessType>" + strNewLine);
                        // Standard access writes only its caption and no day or time details.
                        if (intAccessValue == (long)PolicyAccessType.Standard)
                        {
                            objPoliciesXml.Append("<StandardAccessHeader>" + CentralResource.IDS_StandardAccess + "</StandardAccessHeader>");
                        }
                        else if (intAccessValue == (long)PolicyAccessType.Weekly)
                        {
                            objPoliciesXml.Append("<WeeklyAccessDaysHeader>" + CentralResource.IDS_WeeklyAccessDays + "</WeeklyAccessDaysHeader>");
                            objPoliciesXml.Append("<TimeFromHeader>" + CentralResource.IDS_TimeFrom + "</TimeFromHeader>");
                            objPoliciesXml.Append("<TimeToHeader>" + CentralResource.IDS_TimeTo + "</TimeToHeader>");
                            objPoliciesXml.Append("\t\t<DaysWiseAccess>" + strNewLine);

                            // A Day value matching none of the LocalDay members writes no
                            // DayAllowed element, but the times are still written.
                            if (pr.Day == (long)LocalDay.WholeWeek)
                            {
                                objPoliciesXml.Append("\t\t\t<DayAllowed>Whole Week</DayAllowed> " + strNewLine);
                            }
                            else
                            {
                                if (pr.Day == (long)LocalDay.Sunday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Sunday</DayAllowed> " + strNewLine);
                                }
                                else if (pr.Day == (long)LocalDay.Monday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Monday</DayAllowed> " + strNewLine);
                                }
                                else if (pr.Day == (long)LocalDay.Tuesday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Tuesday</DayAllowed> " + strNewLine);
                                }
                                else if (pr.Day == (long)LocalDay.Wednesday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Wednesday</DayAllowed> " + strNewLine);
                                }
                                else if (pr.Day == (long)LocalDay.Thursday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Thursday</DayAllowed> " + strNewLine);
                                }
                                else if (pr.Day == (long)LocalDay.Friday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Friday</DayAllowed> " + strNewLine);
                                }
                                else if (pr.Day == (long)LocalDay.Saturday)
                                {
                                    objPoliciesXml.Append("\t\t\t<DayAllowed>Saturday</DayAllowed> " + strNewLine);
                                }
                            }


                            // Each time is formatted with the invariant culture and then re-parsed
                            // by GetTimeString, which turns it into a local short time string.
                            DateTime dtTime = pr.TimeFrom;
                            stTimeS = GetTimeString(dtTime.ToString(CultureInfo.InvariantCulture));
                            objPoliciesXml.Append("\t\t\t<TimeFrom>" + stTimeS + "</TimeFrom> " + strNewLine);
                            dtTime = pr.TimeTo;
                            stTimeS = GetTimeString(dtTime.ToString(CultureInfo.InvariantCulture));
                            objPoliciesXml.Append("\t\t\t<TimeTo>" + stTimeS + "</TimeTo> " + strNewLine);

                            objPoliciesXml.Append("\t\t</DaysWiseAccess>" + strNewLine);
                        }
                        else if (intAccessValue == (long)PolicyAccessType.Monthly)
                        {
                            objPoliciesXml.Append("<MonthlyAccessHeader>" + CentralResource.IDS_MonthlyAccess + "</MonthlyAccessHeader>");
                            objPoliciesXml.Append("<DaysHeader>" + CentralResource.IDS_Days + "</DaysHeader>");
                            
                            objPoliciesXml.Append("\t\t<DaysWiseAccess>" + strNewLine);
                            // Month names and the All Months text are written in English, not
                            // taken from resources.
                            if (pr.Month == (int)Month.AllMonths)
                            {
                                objPoliciesXml.Append("\t\t\t<MonthAllowed>All Months</MonthAllowed> " + strNewLine);
                            }
                            else
                            {
                                Month monthValue = Month.January;
                                // Parsing the numeric string always succeeds. A number with no
                                // matching Month member prints as the number itself.
                                Enum.TryParse<Month>(pr.Month.ToString(), out monthValue);

                                objPoliciesXml.Append("\t\t\t<MonthAllowed>" + monthValue.ToString() + "</MonthAllowed> " + strNewLine);
                            }

                            // For monthly access, Day is a bit mask of days of the month, decoded
                            // by GetDays.
                            int[] days = GetDays(pr.Day.ToString());
                            string strMonthDays = string.Empty;
                            // Index j stands for day j+1; for example, Day 5 (binary 101) gives
                            // "1,3,".
                            for (int j = 0; j < days.Length; j++)
                            {
                                if (days[j] == 1)
                                {
                                    strMonthDays = strMonthDays + (j + 1) + ",";
                                }

                            }
                            // Drops the trailing comma, so "1,3," becomes "1,3"; with no bits set
                            // the element is written empty.
                            if (!string.IsNullOrEmpty(strMonthDays))
                            {
                                objPoliciesXml.Append("\t\t\t<MonthDay>" + strMonthDays.Substring(0, strMonthDays.Length - 1) + "</MonthDay> " + strNewLine);
                            }
                            else
                            {
                                objPoliciesXml.Append("\t\t\t<MonthDay>" + strMonthDays + "</MonthDay> " + strNewLine);
                            }

                            objPoliciesXml.Append("\t\t</DaysWiseAccess>" + strNewLine);
                        }

                    }

                }
                else
                {
                    // Policies without a time zone still get an empty TimeZoneInformation element.
                    objPoliciesXml.Append("\t\t<TimeZoneInformation>  <![CDATA[" + string.Empty + "]]></TimeZoneInformation> " + strNewLine);

                }
                objPoliciesXml.Append("</policy>" + strNewLine);

            }
            objPoliciesXml.Append("</policies>" + strNewLine);
            objLog.Debug("CENTRAL: Getting Policies : Success");
            return objPoliciesXml;
        }
        
        /// <summary>
        /// Decodes an integer into 31 flags, least significant bit first; for example, "6" gives
        /// 0,1,1,0 and then zeros. Text that is non-numeric, zero or negative gives all zeros. A
        /// positive int has at most 31 significant bits, so the index never passes 30.
        /// </summary>
        private int[] GetDays(string strValue1)
        {
            int intIndex = 0;
            int intLength = 0;
            int.TryParse(strValue1, out intLength);
            int[] intReqdDays = new int[31];
            long lngReq = 0;
            while (intLength > 0)
            {
                lngReq = intLength % 2;
                intReqdDays[intIndex] = Convert.ToInt32(lngReq);
                intLength = intLength / 2;
                intIndex++;
            }
            return intReqdDays;
        }

        /// <summary>
        /// Gets the roles.
        /// </summary>
        /// <returns></returns>
        private StringBuilder GetRoles()
        {
            StringBuilder objSbRolesXml = new StringBuilder();
            try
            {
                objSbRolesXml.Append("<RolesHeader>" + CentralResource.IDS_RolesHeader + "</RolesHeader>" + strNewLine);
                objSbRolesXml.Append("<RolesHeaderData>" + CentralResource.IDS_Role + "</RolesHeaderData>" + strNewLine);
                objSbRolesXml.Append("<roles>" + strNewLine);
                // Roles come from CentralController.Instance.objUserRoles, and role names are
                // written as-is without CDATA.
                foreach (IRole role in CentralController.Instance.objUserRoles)
                {
                    objSbRolesXml.Append("\t<role>" + strNewLine);

                    objSbRolesXml.Append("\t\t<RoleAssigned>" + role.RoleName + "</RoleAssigned> " + strNewLine);

                    objSbRolesXml.Append("\t</role>" + strNewLine);
                }
                objSbRolesXml.Append("</roles>" + strNewLine);
            }
            catch (Exception ex)
            {
                // On error the text built so far is returned, so the roles section may be cut off.
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
            objLog.Debug("CENTRAL: Getting Roles : Success");
            return objSbRolesXml;
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <returns></returns>
        private StringBuilder GetHeader()
        {
            objLog.Debug("CENTRAL: Getting Header : Started");
            StringBuilder objSbUserHeader = new StringBuilder();
            objSbUserHeader.Append("<headerdata>" + strNewLine);

            // Each localized caption is followed directly by its value, here the logged-in user
            // name.
            objSbUserHeader.Append("<Header>" + CentralResource.IDS_UserProfile
                            + CentralController.Instance.objLoginDetails.Authentication.UserName + "</Header>" + strNewLine);
            // The report date uses the local clock and the current culture's short date format.
            objSbUserHeader.Append("<ReportDate>" + CentralResource.IDS_DateOfReport
                            + DateTime.Now.ToShortDateString() + "</ReportDate>" + strNewLine);
            objSbUserHeader.Append("<ralneDorUrl>" + CentralResource.IDS_CentralWebSiteAddress
                            + CentralController.Instance.SiteURL + "</ralneDorUrl>" + strNewLine);

            objSbUserHeader.Append("</headerdata>" + strNewLine);
            objLog.Debug("CENTRAL: Getting Header : Success");
            return objSbUserHeader;
        }

        /// <summary>
        /// Gets the footer.
        /// </summary>
        /// <returns></returns>
        private StringBuilder GetFooter()
        {
            objLog.Debug("CENTRAL: Getting Footer : Started");
            StringBuilder objSbUserFooter = new StringBuilder();
            objSbUserFooter.Append("<footerdata>" + strNewLine);
            objSbUserFooter.Append("<CopyRight>" + CentralResource.IDS_CopyRight + "</CopyRight>" + strNewLine);
            objSbUserFooter.Append("</footerdata>" + strNewLine);
            objLog.Debug("CENTRAL: Getting Footer : Success");
            return objSbUserFooter;
        }

        /// <summary>
        /// Gets the time string.
        /// </summary>
        /// <param name="pstrTime">The PSTR time.</param>
        /// <returns></returns>
        private string GetTimeString(string pstrTime)
        {
            objLog.Debug("CENTRAL: Getting Time String : Started parameter, pstrTime: " + pstrTime);
            string strTime = string.Empty;

            try
            {
                DateTime dtValue;
                // The TryParse result is ignored; on failure dtValue is DateTime.MinValue, and a
                // time is still returned.
                DateTime.TryParse(pstrTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue);
                // The parsed value has an unspecified Kind, which ToLocalTime treats as UTC. With
                // a UTC+2 machine, 08:00 becomes 10:00, formatted as a short time in the current
                // culture.
                strTime = dtValue.ToLocalTime().ToShortTimeString();
            }
            catch (Exception ex)
            {
                objLog.Debug("CENTRAL: cannot convert string to date time ", ex);
            }
            objLog.Debug("CENTRAL: Getting Time String : Success");
            return strTime;
        }
    }
}
