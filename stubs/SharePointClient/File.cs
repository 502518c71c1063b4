// Stand-in for the SharePoint client object model (see Store.cs): files, their list items (field
// values in <file>.item.xml beside the file), versions and check-out state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum CheckOutType { Online, Offline, None }

    public enum CheckinType { MinorCheckIn, MajorCheckIn, OverwriteCheckIn }

    public class File : ClientObject
    {
        private readonly string url;

        internal File(ClientRuntimeContext context, string url) : base(context)
        {
            this.url = url;
            ListItemAllFields = new ListItem(context, Store.PathOf(url));
        }

        private string FilePath { get { return Store.PathOf(url); } }

        public bool Exists { get; private set; }
        public CheckOutType CheckOutType { get; private set; }
        public ListItem ListItemAllFields { get; private set; }

        internal override void Refresh(bool existsOnly)
        {
            Exists = System.IO.File.Exists(FilePath);
            if (!Exists && existsOnly) return;
            var item = Item();
            CheckOutType = string.IsNullOrEmpty((string)item.Attribute("CheckedOutBy")) ? CheckOutType.None : CheckOutType.Online;
            ListItemAllFields.Refresh(false);
        }

        private XElement Item()
        {
            if (!System.IO.File.Exists(FilePath)) throw Store.NotFound(url);
            return Store.Load(FilePath + Store.ItemSuffix, "Item");
        }

        private void Change(Action<XElement, string> change)
        {
            Context.Queue(() =>
            {
                var item = Item();
                change(item, (string)Context.CurrentUser().Attribute("LoginName"));
                item.Save(FilePath + Store.ItemSuffix);
            });
        }

        /// <summary>Fails when the file is already checked out.</summary>
        public void CheckOut()
        {
            Change((item, user) =>
            {
                var owner = (string)item.Attribute("CheckedOutBy");
                if (!string.IsNullOrEmpty(owner)) throw new ServerException("The file \"" + url + "\" is checked out for editing by " + owner + ".");
                item.SetAttributeValue("CheckedOutBy", user);
            });
        }

        /// <summary>Accepted on a file that was never checked out; a major check-in raises the major version.</summary>
        public void CheckIn(string comment, CheckinType checkInType)
        {
            // A file with no check-out still gets a new version and comment here. SharePoint
            // throws a ServerException saying the file is not checked out.
            Change((item, user) =>
            {
                var owner = (string)item.Attribute("CheckedOutBy");
                if (!string.IsNullOrEmpty(owner) && !owner.Equals(user, StringComparison.OrdinalIgnoreCase))
                    throw new ServerException("The file \"" + url + "\" is checked out for editing by " + owner + ".");
                var version = ((string)item.Attribute("Version") ?? "0.1").Split('.').Select(int.Parse).ToArray();
                if (checkInType == CheckinType.MajorCheckIn) version = new[] { version[0] + 1, 0 };
                if (checkInType == CheckinType.MinorCheckIn) version[1]++;
                item.SetAttributeValue("Version", version[0] + "." + version[1]);
                item.SetAttributeValue("CheckedOutBy", null);
                item.SetAttributeValue("CheckInComment", comment);
            });
        }

        public ClientResult<Stream> OpenBinaryStream()
        {
            var result = new ClientResult<Stream>();
            Context.Queue(() => { Item(); result.Value = new MemoryStream(System.IO.File.ReadAllBytes(FilePath)); });
            return result;
        }

        public static FileInformation OpenBinaryDirect(ClientContext context, string serverRelativeUrl)
        {
            var path = Store.PathOf(serverRelativeUrl);
            // The file is read at once without asking for the signed-in user, so this call never
            // fails for credentials. SharePoint sends the context's credentials and fails with
            // (401) when they are refused.
            if (!System.IO.File.Exists(path)) throw Store.HttpError("The remote server returned an error: (404) Not Found.");
            return new FileInformation { Stream = new MemoryStream(System.IO.File.ReadAllBytes(path)) };
        }

        /// <summary>Writes at once; the folder must exist, and a file checked out by another user is locked.</summary>
        public static void SaveBinaryDirect(ClientContext context, string serverRelativeUrl, Stream stream, bool overwriteIfExists)
        {
            var path = Store.PathOf(serverRelativeUrl);
            var user = (string)context.CurrentUser().Attribute("LoginName");
            if (!Directory.Exists(Path.GetDirectoryName(path)) || Store.ListDirOf(path) == null)
                throw Store.HttpError("The remote server returned an error: (409) Conflict.");
            var item = Store.Load(path + Store.ItemSuffix, "Item");
            if (System.IO.File.Exists(path))
            {
                var owner = (string)item.Attribute("CheckedOutBy");
                if (!overwriteIfExists || (!string.IsNullOrEmpty(owner) && !owner.Equals(user, StringComparison.OrdinalIgnoreCase)))
                    throw Store.HttpError("The remote server returned an error: (423) Locked.");
            }
            else
            {
                // A new file is published at once, unless its library forces check-out: then it is
                // a draft checked out to the uploader.
                bool forced = List.Read(context, Store.ListDirOf(path)).ForceCheckout;
                // Without forced check-out, a new upload is always 1.0 here, whatever the
                // library's versioning. In SharePoint, a library with minor versions makes it a
                // 0.1 draft.
                item = new XElement("Item", new XAttribute("Version", forced ? "0.1" : "1.0"), new XAttribute("CheckedOutBy", forced ? user : ""), ListItem.FieldElement("Created_x0020_By", user));
            }
            using (var target = System.IO.File.Create(path)) stream.CopyTo(target);
            item.Save(path + Store.ItemSuffix);
            // The server's receiver runs after the upload: the uploader sees none of its failures.
            if (Path.GetFileName(Store.ListDirOf(path)).Equals("CENTRALZipFiles", StringComparison.OrdinalIgnoreCase))
                try { Unpack(context, path); } catch (Exception) { }
        }

        /// <summary>
        /// What the Central server does with a zip put into its zip library: each row of its XML.XML
        /// (a table per library) is a document saved at the row's Url, from the entry named by that
        /// Url in base64, with the row's other columns as its fields.
        /// </summary>
        static void Unpack(ClientContext context, string zipPath)
        {
            using (var zip = System.IO.Compression.ZipFile.OpenRead(zipPath))
            {
                var data = new System.Data.DataSet();
                using (var xml = zip.GetEntry("XML.XML").Open()) data.ReadXml(xml);
                foreach (var row in data.Tables.Cast<System.Data.DataTable>().SelectMany(t => t.Rows.Cast<System.Data.DataRow>()))
                {
                    var url = new Uri((string)row["Url"]).AbsolutePath;
                    Directory.CreateDirectory(Path.GetDirectoryName(Store.PathOf(url)));
                    using (var content = zip.GetEntry(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes((string)row["Url"]))).Open())
                        SaveBinaryDirect(context, url, content, true);
                    var item = XElement.Load(Store.PathOf(url) + Store.ItemSuffix);
                    foreach (System.Data.DataColumn column in row.Table.Columns)
                        if (row[column].ToString() != "") ListItem.SetField(item, column.ColumnName, row[column]);
                        else item.Elements("Field").Where(f => (string)f.Attribute("Name") == column.ColumnName).Remove();
                    item.Save(Store.PathOf(url) + Store.ItemSuffix);
                }
            }
        }
    }

    public class ListItem : ClientObject
    {
        private readonly string path;
        private readonly Dictionary<string, object> changes = new Dictionary<string, object>();

        public ListItem(ClientRuntimeContext context, ObjectPath objectPath) : base(context)
        {
            FieldValues = new Dictionary<string, object>();
            ContentType = new ContentType(context, () => Refresh(false));
        }

        internal ListItem(ClientRuntimeContext context, string path) : this(context, (ObjectPath)null) { this.path = path; }

        public Dictionary<string, object> FieldValues { get; private set; }
        public ContentType ContentType { get; private set; }
        public List ParentList { get; private set; }
        public File File { get { return new File(Context, Store.UrlOf(path)); } }

        public object this[string fieldName]
        {
            get { return FieldValues[fieldName]; }
            set { FieldValues[fieldName] = changes[fieldName] = value; }
        }

        internal static XElement FieldElement(string name, object value)
        {
            return new XElement("Field", new XAttribute("Name", name), Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>Sets a field of a stored item; "vti_title", SharePoint's property of the title, is its Title.</summary>
        internal static void SetField(XElement item, string name, object value)
        {
            if (name == "vti_title") name = "Title";
            item.Elements("Field").Where(f => (string)f.Attribute("Name") == name).Remove();
            item.Add(FieldElement(name, value));
        }

        /// <summary>Writes the fields set through the indexer on ExecuteQuery.</summary>
        public void Update()
        {
            var set = changes.ToList();
            changes.Clear();
            Context.Queue(() =>
            {
                if (!System.IO.File.Exists(path)) throw Store.NotFound(Store.UrlOf(path));
                var item = Store.Load(path + Store.ItemSuffix, "Item");
                foreach (var change in set) SetField(item, change.Key, change.Value);
                // Only the fields are written. The version, the check-out state and the file's
                // write time (read back as Modified) stay as they were. In SharePoint, Update also
                // records the editor and modification time and can add a version.
                item.Save(path + Store.ItemSuffix);
            });
        }

        /// <summary>Field values as stored, user fields as FieldUserValue, URL fields as FieldUrlValue, plus the built-in fields.</summary>
        internal override void Refresh(bool existsOnly)
        {
            if (path == null || !System.IO.File.Exists(path)) throw Store.NotFound(path == null ? "item" : Store.UrlOf(path));
            var list = List.Read(Context, Store.ListDirOf(path));
            var item = Store.Load(path + Store.ItemSuffix, "Item");
            var url = Store.UrlOf(path);
            FieldValues.Clear();
            FieldValues["FileRef"] = url;
            FieldValues["FileLeafRef"] = Path.GetFileName(path);
            FieldValues["FileDirRef"] = url.Substring(0, url.LastIndexOf('/'));
            FieldValues["Modified"] = System.IO.File.GetLastWriteTimeUtc(path);
            FieldValues["_UIVersionString"] = (string)item.Attribute("Version");
            FieldValues["CheckoutUser"] = (string)item.Attribute("CheckedOutBy");
            foreach (var field in item.Elements("Field"))
            {
                var name = (string)field.Attribute("Name");
                var type = list.Fields.Where(f => f.StaticName == name).Select(f => f.TypeAsString).FirstOrDefault();
                if (type == "User")
                {
                    var user = Store.FindUser(field.Value);
                    FieldValues[name] = new FieldUserValue { LookupValue = user == null ? field.Value : (string)user.Attribute("Title") };
                }
                else if (type == "URL") FieldValues[name] = new FieldUrlValue { Url = field.Value };
                else FieldValues[name] = field.Value;
            }
            if (FieldValues.ContainsKey("Title")) FieldValues["vti_title"] = FieldValues["Title"];
            var type0 = list.ContentTypes.FirstOrDefault(c => FieldValues.ContainsKey("ContentTypeId") && c.Id.StringValue == (string)FieldValues["ContentTypeId"])
                        ?? list.ContentTypes.FirstOrDefault();
            ContentType.Name = type0 == null ? null : type0.Name;
            ContentType.Id = type0 == null ? null : type0.Id;
            ParentList = list;
        }
    }

    public class ListItemCollection : ClientObjectCollection<ListItem>
    {
        internal ListItemCollection(ClientRuntimeContext context, Func<IEnumerable<ListItem>> source) : base(context, source) { }
    }
}
