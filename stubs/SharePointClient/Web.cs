// Stand-in for the SharePoint client object model (see Store.cs): sites, libraries and folders.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public class Web : ClientObject
    {
        private readonly string url;

        internal Web(ClientRuntimeContext context, string url) : base(context)
        {
            this.url = url;
            AllProperties = new PropertyValues();
            CurrentUser = new User(context, context.CurrentUser);
            Lists = new ListCollection(context, () => Directory.GetDirectories(Dir)
                .Where(d => System.IO.File.Exists(Path.Combine(d, Store.ListFile)))
                .Select(d => List.Read(context, d)));
            Webs = new WebCollection(context, () => Directory.GetDirectories(Dir)
                .Where(d => System.IO.File.Exists(Path.Combine(d, Store.WebFile)))
                .Select(d => { var web = new Web(context, Store.UrlOf(d)); web.Refresh(false); return web; }));
        }

        private string Dir { get { return Store.PathOf(url); } }

        public Guid Id { get; private set; }
        public uint Language { get; private set; }
        public string ServerRelativeUrl { get; private set; }
        public PropertyValues AllProperties { get; private set; }
        public User CurrentUser { get; private set; }
        public ListCollection Lists { get; private set; }
        public WebCollection Webs { get; private set; }

        internal override void Refresh(bool existsOnly)
        {
            var file = Path.Combine(Dir, Store.WebFile);
            if (!System.IO.File.Exists(file)) throw Store.NotFound("site " + url);
            var web = XElement.Load(file);
            Id = (Guid)web.Attribute("Id");
            Language = (uint?)web.Attribute("Language") ?? 1033;
            ServerRelativeUrl = url;
            AllProperties.FieldValues.Clear();
            foreach (var p in web.Elements("Property")) AllProperties.FieldValues[(string)p.Attribute("Name")] = p.Value;
            ((ClientObject)Lists).Refresh(false);
            ((ClientObject)Webs).Refresh(false);
        }

        public Folder GetFolderByServerRelativeUrl(string serverRelativeUrl) { return new Folder(Context, Store.Normalize(serverRelativeUrl)); }

        public File GetFileByServerRelativeUrl(string serverRelativeUrl) { return new File(Context, Store.Normalize(serverRelativeUrl)); }

        /// <summary>A user of the store, found by login name or display name.</summary>
        public User EnsureUser(string logonName)
        {
            return new User(Context, () => Store.FindUser(logonName) ?? throw new ServerException("The specified user " + logonName + " could not be found."));
        }
    }

    public class WebCollection : ClientObjectCollection<Web>
    {
        internal WebCollection(ClientRuntimeContext context, Func<System.Collections.Generic.IEnumerable<Web>> source) : base(context, source) { }
    }

    public class ListCollection : ClientObjectCollection<List>
    {
        private readonly Func<System.Collections.Generic.IEnumerable<List>> all;

        internal ListCollection(ClientRuntimeContext context, Func<System.Collections.Generic.IEnumerable<List>> source) : base(context, source) { all = source; }

        public List GetById(Guid id) { return new List(Context, () => all().FirstOrDefault(l => l.Id == id), id.ToString()); }

        public List GetByTitle(string title) { return new List(Context, () => all().FirstOrDefault(l => l.Title == title), title); }
    }

    public class List : ClientObject
    {
        private readonly Func<List> find;
        private readonly string name;

        internal List(ClientRuntimeContext context, Func<List> find, string name) : base(context)
        {
            this.find = find;
            this.name = name;
            Fields = new FieldCollection(context, () => { Refresh(false); return Fields.ToList(); });
            ContentTypes = new ContentTypeCollection(context, () => { Refresh(false); return ContentTypes.ToList(); });
        }

        internal string Dir { get; private set; }
        public Guid Id { get; private set; }
        public string Title { get; private set; }
        public bool ForceCheckout { get; private set; }
        public Folder RootFolder { get; private set; }
        public FieldCollection Fields { get; private set; }
        public ContentTypeCollection ContentTypes { get; private set; }
        internal XElement Schema { get; private set; }

        internal static List Read(ClientRuntimeContext context, string dir)
        {
            var list = new List(context, null, dir);
            list.Fill(dir);
            return list;
        }

        private void Fill(string dir)
        {
            Dir = dir;
            Schema = XElement.Load(Path.Combine(dir, Store.ListFile));
            Id = (Guid)Schema.Attribute("Id");
            Title = (string)Schema.Attribute("Title");
            ForceCheckout = (bool?)Schema.Attribute("ForceCheckout") ?? false;
            RootFolder = new Folder(Context, Store.UrlOf(dir)) { ServerRelativeUrl = Store.UrlOf(dir) };
            var fields = ((string)Schema.Attribute("Fields") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => f.Trim().Split(':')).Select(f => new Field(Context, f[0], f.Length > 1 ? f[1] : "Text")).ToList();
            // SharePoint's vti_title property is the item's Title (ListItem.SetField).
            if (fields.Any(f => f.StaticName == "Title")) fields.Add(new Field(Context, "vti_title", "Text"));
            var types = Schema.Elements("ContentType").Select(c => new ContentType(Context, null) { Name = (string)c.Attribute("Name"), Id = new ContentTypeId((string)c.Attribute("Id")) }).ToList();
            Fields = new FieldCollection(Context, () => fields);
            ((ClientObject)Fields).Refresh(false);
            ContentTypes = new ContentTypeCollection(Context, () => types);
            ((ClientObject)ContentTypes).Refresh(false);
        }

        internal override void Refresh(bool existsOnly)
        {
            var found = find == null ? this : find();
            if (found == null) throw new ServerException("List '" + name + "' does not exist.");
            Fill(found.Dir);
        }

        /// <summary>Items of the library, every folder deep, matching a CAML &lt;Eq&gt; on one field.</summary>
        public ListItemCollection GetItems(CamlQuery query)
        {
            return new ListItemCollection(Context, () =>
            {
                Refresh(false);
                var where = XElement.Parse(query.ViewXml).Descendants("Eq").FirstOrDefault();
                // This searches every folder whatever the query's Scope, while real CAML without a
                // recursive scope returns only items of the root folder. Any condition other than
                // the first Eq is ignored.
                return Directory.GetFiles(Dir, "*" + Store.ItemSuffix, SearchOption.AllDirectories)
                    .Select(f => new ListItem(Context, f.Substring(0, f.Length - Store.ItemSuffix.Length)))
                    .Where(item =>
                    {
                        item.Refresh(false);
                        if (where == null) return true;
                        object value;
                        return item.FieldValues.TryGetValue((string)where.Element("FieldRef").Attribute("Name"), out value)
                            && string.Equals(Convert.ToString(value), where.Element("Value").Value.Trim(), StringComparison.OrdinalIgnoreCase);
                    }).ToList();
            });
        }
    }

    public class CamlQuery
    {
        public string ViewXml { get; set; }
    }

    public class Field : ClientObject
    {
        internal Field(ClientRuntimeContext context, string name, string type) : base(context)
        {
            StaticName = name;
            TypeAsString = type;
        }

        public string StaticName { get; private set; }
        public string TypeAsString { get; private set; }

        internal override void Refresh(bool existsOnly) { }
    }

    public class FieldCollection : ClientObjectCollection<Field>
    {
        internal FieldCollection(ClientRuntimeContext context, Func<System.Collections.Generic.IEnumerable<Field>> source) : base(context, source) { }
    }

    public class ContentTypeId
    {
        public ContentTypeId(string id) { StringValue = id; }
        public string StringValue { get; private set; }
        public override string ToString() { return StringValue; }
    }

    public class ContentType : ClientObject
    {
        private readonly Action refresh;

        internal ContentType(ClientRuntimeContext context, Action refresh) : base(context) { this.refresh = refresh; }

        public string Name { get; internal set; }
        public ContentTypeId Id { get; internal set; }

        internal override void Refresh(bool existsOnly) { if (refresh != null) refresh(); }
    }

    public class ContentTypeCollection : ClientObjectCollection<ContentType>
    {
        internal ContentTypeCollection(ClientRuntimeContext context, Func<System.Collections.Generic.IEnumerable<ContentType>> source) : base(context, source) { }
    }

    public class Folder : ClientObject
    {
        private readonly string url;

        internal Folder(ClientRuntimeContext context, string url) : base(context)
        {
            this.url = url;
            Properties = new PropertyValues();
            Folders = new FolderCollection(context, url);
        }

        public string ServerRelativeUrl { get; internal set; }
        public PropertyValues Properties { get; private set; }
        public FolderCollection Folders { get; private set; }

        /// <summary>
        /// Properties is never filled here, unlike the real folder, whose property bag is loaded
        /// with it.
        /// </summary>
        internal override void Refresh(bool existsOnly)
        {
            if (!Directory.Exists(Store.PathOf(url))) throw Store.NotFound("folder " + url);
            ServerRelativeUrl = url;
        }
    }

    public class FolderCollection : ClientObjectCollection<Folder>
    {
        private readonly string parentUrl;

        internal FolderCollection(ClientRuntimeContext context, string parentUrl)
            : base(context, () => Directory.GetDirectories(Store.PathOf(parentUrl)).Select(d => new Folder(context, Store.UrlOf(d)) { ServerRelativeUrl = Store.UrlOf(d) }))
        {
            this.parentUrl = parentUrl;
        }

        /// <summary>Creates the folder on ExecuteQuery; the parent folder must exist.</summary>
        public Folder Add(string url)
        {
            var child = parentUrl.TrimEnd('/') + "/" + url;
            Context.Queue(() =>
            {
                if (!Directory.Exists(Store.PathOf(parentUrl))) throw Store.NotFound("folder " + parentUrl);
                Directory.CreateDirectory(Store.PathOf(child));
            });
            return new Folder(Context, child);
        }
    }
}
