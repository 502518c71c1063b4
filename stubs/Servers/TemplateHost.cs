// Stand-in for the online template server that the template controls of OnlineTemplateClient
// call. It serves that part's own contract (IWinOnlineTemplateService) with plain BasicHttpBinding
// on 127.0.0.1, from a folder of templates laid out as the README says; downloads return the
// file's bytes. Options: --templates <folder> (default: Templates beside this program).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using OnlineTemplateClient.WinOnlineTemplateService;

namespace Servers
{
    public static partial class Program
    {
        static partial void StartTemplates(string[] args)
        {
            int index = Array.IndexOf(args, "--templates");
            string folder = index >= 0 && index + 1 < args.Length ? args[index + 1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
            TemplateHost.Start(folder, TemplateHost.Address);
            Console.WriteLine("Template service at " + TemplateHost.Address + " serves " + Path.GetFullPath(folder));
        }
    }

    // Mono passes a fault's reason to the client only with IncludeExceptionDetailInFaults.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class TemplateHost : IWinOnlineTemplateService
    {
        /// <summary>The address that OnlineTemplateClient's setting WinOnlineTemplateServiceUrl names by default.</summary>
        public const string Address = "http://127.0.0.1:8734/WinOnlineTemplateService.svc";

        readonly string folder;

        public TemplateHost(string folder)
        {
            this.folder = folder;
        }

        public static ServiceHost Start(string folder, string address)
        {
            ServiceHost host = new ServiceHost(new TemplateHost(folder));
            // Exact host name matching: Mono then listens on 127.0.0.1 only, not on every address.
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max, HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(IWinOnlineTemplateService), binding, address);
            Program.Open(host);
            return host;
        }

        /// <summary>The categories with the product's scripts and the spreadsheet templates, and their collateral.</summary>
        public DataSet GetTemplates(CommonenumProductId productId)
        {
            Catalog catalog = Scan();
            foreach (DataRow row in catalog.Set.Tables["Template"].Select("FileTypeId <> " + (int)productId + " AND FileTypeId <> " + (int)CommonUploaFileType.Excel))
                row.Delete();
            catalog.Set.Tables.Remove("Direct");
            catalog.Set.AcceptChanges();
            return catalog.Set;
        }

        public DataTable GetDirectTemplates()
        {
            DataTable direct = Scan().Set.Tables["Direct"];
            direct.DataSet.Tables.Remove(direct);
            return direct;
        }

        public byte[] DownloadTemplateFile(int fileId)
        {
            return Read(Scan().Files, fileId, "template");
        }

        public byte[] DownloadCollateralFile(int colletralId)
        {
            return Read(Scan().Collaterals, colletralId, "collateral file");
        }

        static byte[] Read(Dictionary<int, string> files, int id, string what)
        {
            string path;
            if (!files.TryGetValue(id, out path) || !File.Exists(path))
                throw new FaultException("There is no " + what + " with the id " + id + ".");
            return File.ReadAllBytes(path);
        }

        class Catalog
        {
            public DataSet Set = new DataSet("Templates");
            public Dictionary<int, string> Files = new Dictionary<int, string>();
            public Dictionary<int, string> Collaterals = new Dictionary<int, string>();
        }

        /// <summary>
        /// Reads the folder: each subfolder is a category, except "direct" (the direct .wbd templates) and
        /// "collateral" (the collateral script files). Ids are numbered in name order on every call.
        /// </summary>
        Catalog Scan()
        {
            Catalog catalog = new Catalog();
            DataTable categories = Table(catalog.Set, "Category", "CategoryID:int", "CategoryName");
            DataTable templates = Table(catalog.Set, "Template", "FileId:int", "CategoryId:int", "FileTypeId:int", "TemplateFileName", "Title", "Author", "UploadDate", "FileSize", "FileDescription");
            DataTable collaterals = Table(catalog.Set, "Collateral", "ColletralId:int", "FileId:int", "ColletralText", "ColletralUrl", "FileType:int");
            DataTable direct = Table(catalog.Set, "Direct", "FileId:int", "TemplateFileName", "Title", "FileDescription");
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
            {
                string name = Path.GetFileName(dir);
                if (name.Equals("collateral", StringComparison.OrdinalIgnoreCase))
                    continue;
                bool isDirect = name.Equals("direct", StringComparison.OrdinalIgnoreCase);
                if (!isDirect)
                    categories.Rows.Add(categories.Rows.Count + 1, name);
                foreach (string file in Directory.GetFiles(dir).Where(f => !f.EndsWith(".ini", StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    List<KeyValuePair<string, string>> properties = ReadProperties(file + ".ini");
                    int fileId = catalog.Files.Count + 1;
                    catalog.Files[fileId] = file;
                    string title = Property(properties, "Title", Path.GetFileNameWithoutExtension(file));
                    string description = Property(properties, "Description", string.Empty);
                    if (isDirect)
                    {
                        direct.Rows.Add(fileId, Path.GetFileName(file), title, description);
                        continue;
                    }
                    string type = Property(properties, "Type", Path.GetExtension(file).StartsWith(".xl", StringComparison.OrdinalIgnoreCase) ? "Excel" : "Transaction");
                    FileInfo info = new FileInfo(file);
                    templates.Rows.Add(fileId, categories.Rows.Count, (int)(CommonUploaFileType)Enum.Parse(typeof(CommonUploaFileType), type, true),
                        info.Name, title, Property(properties, "Author", string.Empty), info.LastWriteTime.ToShortDateString(), ((info.Length + 1023) / 1024).ToString(), description);
                    foreach (KeyValuePair<string, string> property in properties.Where(p => p.Key == "Link" || p.Key == "Script"))
                    {
                        string[] parts = property.Value.Split(new[] { '|' }, 2);
                        int colletralId = collaterals.Rows.Count + 1;
                        string target = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                        if (property.Key == "Script")
                        {
                            // The controls open a collateral of file type 2 (a query script) as a script; others are links.
                            catalog.Collaterals[colletralId] = Path.Combine(folder, "collateral", target);
                            collaterals.Rows.Add(colletralId, fileId, parts[0].Trim(), string.Empty, (int)CommonUploaFileType.Query);
                        }
                        else
                            collaterals.Rows.Add(colletralId, fileId, parts[0].Trim(), target, 0);
                    }
                }
            }
            return catalog;
        }

        static DataTable Table(DataSet set, string name, params string[] columns)
        {
            DataTable table = set.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column.Split(':')[0], column.EndsWith(":int") ? typeof(int) : typeof(string));
            return table;
        }

        /// <summary>Lines "Key=Value" of a template's .ini file; Link and Script may repeat.</summary>
        static List<KeyValuePair<string, string>> ReadProperties(string path)
        {
            if (!File.Exists(path))
                return new List<KeyValuePair<string, string>>();
            return File.ReadAllLines(path).Where(line => line.Contains("="))
                .Select(line => new KeyValuePair<string, string>(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim())).ToList();
        }

        static string Property(List<KeyValuePair<string, string>> properties, string key, string fallback)
        {
            foreach (KeyValuePair<string, string> property in properties)
                if (property.Key.Equals(key, StringComparison.OrdinalIgnoreCase))
                    return property.Value;
            return fallback;
        }
    }
}
