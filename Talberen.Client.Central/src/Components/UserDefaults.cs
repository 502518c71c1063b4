/*
 * Keeps one DocLib per file type as the user's default location and round-trips them to the server
 * as DataSet XML for the calling product. The constructor first gives each of the seven types a
 * fresh DocLib of its own type, then overlays the rows read from the server.
 * SaveDefaultPathsToRalneDor writes the current seven back in the same row shape. Type names
 * travel as enum names and library ids as Guid strings, so whatever AddRow writes must be accepted
 * by the constructor's Enum.Parse and new Guid.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using log4net;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The user's default library (or folder) per file type. Each starts at the type's library
    /// and is replaced by what the user saved on the server for the calling product: the
    /// IDefault value holds a DataSet with one UserDefaults row per type.
    /// </summary>
    public class UserDefaults
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Name of the column holding the library path; SaveDefaultPathsToRalneDor writes it and
        /// the constructor reads it, so both sides must use this same name.
        /// </summary>
        private const string PathColumn = "Path";

        public DocLib ShuttleFilesPath { get; set; }
        public DocLib DataFilesPath { get; set; }
        public DocLib DataTemplatesPath { get; set; }
        public DocLib SupportingDocsPath { get; set; }
        public DocLib QueryFilesPath { get; set; }
        public DocLib QueryTemplatesPath { get; set; }
        public DocLib WorkflowPkgPath { get; set; }

        /// <summary>
        /// Loads the defaults of the current user and product
        /// </summary>
        public UserDefaults()
        {
            // The fallbacks are set before the server call so that each property holds a DocLib
            // even when loading returns early or throws.
            ShuttleFilesPath = new DocLib(DocLib.EnuFileType.ShuttleFile);
            DataFilesPath = new DocLib(DocLib.EnuFileType.DataFile);
            DataTemplatesPath = new DocLib(DocLib.EnuFileType.Template);
            SupportingDocsPath = new DocLib(DocLib.EnuFileType.SupportingFile);
            QueryFilesPath = new DocLib(DocLib.EnuFileType.QueryFile);
            QueryTemplatesPath = new DocLib(DocLib.EnuFileType.QueryTemplate);
            WorkflowPkgPath = new DocLib(DocLib.EnuFileType.WorkflowPackages);
            try
            {
                IDefault objDefault = CentralController.Instance.CentralContext.GetUserDefaults(CentralController.Instance.CallingProductInfo.ProductName);
                // With no saved value the fallbacks stay as they are.
                if (objDefault == null || string.IsNullOrEmpty(objDefault.Value))
                    return;
                DataSet dstDefaults = new DataSet();
                dstDefaults.ReadXml(new StringReader(objDefault.Value));
                // ReadXml infers its tables from the XML; if no table carries the expected name,
                // nothing is overlaid.
                if (!dstDefaults.Tables.Contains(LoginTableNames.UserDefaults))
                    return;
                // Rows are applied in order and any exception stops the loop: if the second of
                // three rows has a bad id, the first row's type is already replaced while the
                // other two keep their fallback.
                foreach (DataRow row in dstDefaults.Tables[LoginTableNames.UserDefaults].Rows)
                {
                    DocLib objDocLib = new DocLib(row[PathColumn].ToString());
                    objDocLib.Populate(row[UserDefaultsColumns.ParentLibTitle].ToString());
                    objDocLib.Populate(new Guid(row[UserDefaultsColumns.ParentLibId].ToString()));
                    // Enum.Parse is case-sensitive here and throws on a name the enum lacks, which
                    // ends loading through the catch below; when a type appears in two rows, the
                    // later row wins.
                    SetPath((DocLib.EnuFileType)Enum.Parse(typeof(DocLib.EnuFileType), row[UserDefaultsColumns.Type].ToString()), objDocLib);
                }
            }
            catch (Exception exp)
            {
                // Without saved defaults each type keeps its own library.
                objLog.Error("CENTRAL: " + exp.Message, exp);
            }
        }

        /// <summary>
        /// Saves the current defaults on the server for the current user and product
        /// </summary>
        public void SaveDefaultPathsToRalneDor()
        {
            try
            {
                objLog.Debug("CENTRAL: Save default paths Started");
                // The table name becomes the element name of each row in the written XML, which is
                // the name the constructor looks up with LoginTableNames.UserDefaults.
                DataTable dtDefaults = new DataTable(LoginTableNames.UserDefaults);
                // Column order must match the argument order in AddRow, because rows are added
                // positionally.
                dtDefaults.Columns.Add(UserDefaultsColumns.Type);
                dtDefaults.Columns.Add(UserDefaultsColumns.ParentLibTitle);
                dtDefaults.Columns.Add(UserDefaultsColumns.ParentLibId);
                dtDefaults.Columns.Add(PathColumn);
                AddRow(dtDefaults, DocLib.EnuFileType.ShuttleFile, ShuttleFilesPath);
                AddRow(dtDefaults, DocLib.EnuFileType.DataFile, DataFilesPath);
                AddRow(dtDefaults, DocLib.EnuFileType.Template, DataTemplatesPath);
                AddRow(dtDefaults, DocLib.EnuFileType.SupportingFile, SupportingDocsPath);
                AddRow(dtDefaults, DocLib.EnuFileType.QueryFile, QueryFilesPath);
                AddRow(dtDefaults, DocLib.EnuFileType.QueryTemplate, QueryTemplatesPath);
                AddRow(dtDefaults, DocLib.EnuFileType.WorkflowPackages, WorkflowPkgPath);
                DataSet dstDefaults = new DataSet(LoginTableNames.UserDefaultsInfo);
                dstDefaults.Tables.Add(dtDefaults);
                StringWriter objWriter = new StringWriter();
                dstDefaults.WriteXml(objWriter);

                // The defaults go out as one XML string keyed by user login name and by the same
                // product name the constructor loads with.
                IDefault objDefault = (IDefault)IOCContainer.Container["Default"];
                objDefault.UserLoginName = CentralController.Instance.objLoginDetails.UserName;
                objDefault.ProductName = CentralController.Instance.CallingProductInfo.ProductName;
                objDefault.Value = objWriter.ToString();
                CentralController.Instance.CentralContext.SaveUserDefaults(objDefault);
                objLog.Debug("CENTRAL: Save default paths Success");
            }
            catch (BusinessException exBusinessException)
            {
                // Only a BusinessException is wrapped into the generic message; any other
                // exception reaches the caller unchanged.
                objLog.Error("CENTRAL: " + exBusinessException.Message, exBusinessException);
                throw new BubbleUiException11(CentralResource.IDM_Central_Generic, exBusinessException);
            }
        }

        private static void AddRow(DataTable pdtDefaults, DocLib.EnuFileType penuFileType, DocLib pobjDocLib)
        {
            // A property that a caller set to null produces no row, so on the next load that type
            // keeps its fallback library.
            if (pobjDocLib != null)
                pdtDefaults.Rows.Add(penuFileType.ToString(), pobjDocLib.Title, pobjDocLib.Id.ToString(), pobjDocLib.Path);
        }

        private void SetPath(DocLib.EnuFileType penuFileType, DocLib pobjDocLib)
        {
            // A file type outside these seven leaves every property unchanged.
            switch (penuFileType)
            {
                case DocLib.EnuFileType.ShuttleFile: ShuttleFilesPath = pobjDocLib; break;
                case DocLib.EnuFileType.DataFile: DataFilesPath = pobjDocLib; break;
                case DocLib.EnuFileType.Template: DataTemplatesPath = pobjDocLib; break;
                case DocLib.EnuFileType.SupportingFile: SupportingDocsPath = pobjDocLib; break;
                case DocLib.EnuFileType.QueryFile: QueryFilesPath = pobjDocLib; break;
                case DocLib.EnuFileType.QueryTemplate: QueryTemplatesPath = pobjDocLib; break;
                case DocLib.EnuFileType.WorkflowPackages: WorkflowPkgPath = pobjDocLib; break;
            }
        }
    }
}
