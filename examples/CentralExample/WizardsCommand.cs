// The "wizards" command of the 007 example: the calling program's part of publishing. It hands a
// local data file to TxDataFileDoc.Publish and a local query script to QueryFileDoc11.Publish;
// each opens its publish wizard, which the user goes through. The command answers the host
// callbacks the wizards raise, as the spreadsheet add-in would, then lists what landed in the
// store and opens the published documents again from it.
// Usage: CentralExample wizards [siteUrl] [domain\user] [password] [appmodel]
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Talberen.Client.Central;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Utilities;

namespace CentralExample
{
    static class WizardsCommand
    {
        static string work = Path.Combine(Path.GetTempPath(), "CentralWizards");
        // What the add-in knows of its open query script
        static string script, template, inputs;

        static string Local(string name, string text)
        {
            string path = Path.Combine(work, name);
            File.WriteAllText(path, text);
            return path;
        }

        [STAThread]
        public static int Run(string[] args)
        {
            var central = SignIn.Run(args);
            // The stand-in Central services have no app-model binding: the app-model upload path
            // (a document at a time, with its metadata) is taken after the on-premise sign-in,
            // with the service URL that the app-model sign-in sets.
            if (args.Length > 4 && args[4] == "appmodel")
            {
                central.AuthenticationType = Constants.Authtype.OnPremiseAppModel;
                central.ServiceURL = central.objContext.getServiceUrl();
            }
            Directory.CreateDirectory(work);
            DocLib.InitializeCurrentInstanceDraft(work);
            Local("Orders plan.txt", "how the orders are posted");
            string site = central.SiteURL;
            long start = DateTime.Now.Ticks;

            string data = Local("Orders.xlsx", "orders of the month");
            var dataFile = new TxDataFileDoc { FileName = data, FilePath = data, FileDescription = "Orders of the month", NotifyAction = Host };
            // After a publish, Publish opens the data file again from the server.
            Console.WriteLine("Data file wizard: " + dataFile.Publish() + ", " + Published(dataFile) + (dataFile.FileDestination.Length == 0 ? "" : ", version " + dataFile.Version));

            inputs = Local("Plants.txt", "1000\n2000") + ";";
            template = Local("Stock.xlsx", "stock template");
            script = Local("Stock.qsq", "SELECT MATNR FROM MARA WHERE WERKS IN '" + inputs.TrimEnd(';') + "'");
            var query = new QueryFileDoc11 { FileName = script, FilePath = script, LocalPath = script, NotifyAction = Host };
            Console.WriteLine("Query file wizard: " + query.Publish() + ", " + Published(query));

            var context = central.objContext;
            foreach (string name in context.GetItems(new Uri(site + "CENTRALZipFiles")).ItemList.Select(i => i.Properties["ows_FileRef"].ToString().Split('/').Last()).Where(n => long.Parse(Path.GetFileNameWithoutExtension(n)) > start))
            {
                string zip = site + "CENTRALZipFiles/" + name;
                var archive = new ZipFile(context.GetDocument(new Uri(zip)).FileStream);
                Console.WriteLine("Zip " + zip + ":");
                foreach (ZipEntry entry in archive)
                    Console.WriteLine("  " + (entry.Name == "XML.XML" ? entry.Name + ": " + string.Join(", ", ReadTables(archive.GetInputStream(entry))) : System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(entry.Name))));
            }
            // The documents open again from the store (on premise, once the server has unpacked the zip).
            if (dataFile.FileDestination.Length > 0)
            {
                var opened = new TxDataFileDoc();
                var props = new Dictionary<string, object> { { "DataFileURL", dataFile.FileDestination } };
                opened.Open(props);
                Console.WriteLine("Open " + dataFile.FileDestination + ": \"" + new StreamReader((Stream)props["DataStream"]).ReadToEnd() + "\", version " + opened.Version + ", supporting documents " + opened.SupportingDocumentsList + " (" + opened.SupportingDocuments + ")");
            }
            if (query.FileDestination.Length > 0)
            {
                var openedQuery = new QueryFileDoc11();
                openedQuery.Open(new Dictionary<string, object> { { "FILEURL", query.FileDestination } });
                Console.WriteLine("Open " + query.FileDestination + ": title " + openedQuery.Title + ", description " + central.GetDocumentPropertiesByKey(query.FileDestination, "Description") + ", template " + openedQuery.QueryTemplatePath + ", input files " + openedQuery.InputFilesFolderPath + ", usage " + openedQuery.SystemUsageLevel);
            }
            return 0;
        }

        // A cancelled wizard leaves the document without a destination.
        static string Published(Document doc)
        {
            return doc.FileDestination.Length == 0 ? "not published" : "published to " + doc.FileDestination;
        }

        static string[] ReadTables(Stream xml)
        {
            var set = new DataSet();
            set.ReadXml(xml);
            return set.Tables.Cast<DataTable>().Select(t => t.TableName + "(" + t.Rows.Count + ")").ToArray();
        }

        // The add-in's answers; it fills row 0 of the out table.
        static void Host(object sender, NotifyActionEventArgs e)
        {
            DataTable outTable = e.OutTable;
            DataRow row = outTable.Rows.Count > 0 ? outTable.Rows[0] : outTable.Rows.Add();
            row["Exception"] = string.Empty;
            switch ((Document.EnuAction)sender)
            {
                case Document.EnuAction.CloseWorkBook:
                    row["RunReason"] = "Month end";
                    break;
                case Document.EnuAction.ReadQueryFileInfo:
                    row["QueryFileName"] = script;
                    row["QueryFileDescription"] = "Stock by plant";
                    row["ResultWriterType"] = "Excel";
                    row["ResultWriterPath"] = template;
                    row["InputFilesList"] = inputs;
                    row["TablesUsed"] = "MARA";
                    row["IsPublishSupported"] = false;
                    row["LinkedQueryFile"] = string.Empty;
                    row["IsTemplateRequired"] = false;
                    break;
                case Document.EnuAction.CheckDescExists:
                    row["ReturnValue"] = false;
                    break;
                case Document.EnuAction.MakeInputFileChanges:
                    // The script as published reads its input files from their server paths.
                    string text = File.ReadAllText(script);
                    foreach (DataRow file in e.Args.Rows)
                        text = text.Replace(file["LocalPath"].ToString(), file["ServerPath"].ToString());
                    row["UploadSourcePath"] = Local("Stock published.qsq", text);
                    row["LocalQueryPath"] = script;
                    break;
            }
            Console.WriteLine("Host " + (Document.EnuAction)sender + ": " + string.Join(", ", outTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c])));
        }
    }
}
