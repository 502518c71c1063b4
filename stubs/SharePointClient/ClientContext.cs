// Stand-in for the SharePoint client object model (see Store.cs): the context queues loads and
// actions and runs them on ExecuteQuery against the folder store, as the real one sends a batch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;

namespace Microsoft.SharePoint.Client
{
    public enum ClientAuthenticationMode { Default, FormsAuthentication, Anonymous }

    public class ObjectPath { }

    public class ClientRuntimeContext : IDisposable
    {
        private readonly List<Action> pending = new List<Action>();

        public ClientRuntimeContext(string webFullUrl) { Url = webFullUrl; }

        public string Url { get; private set; }

        public ICredentials Credentials { get; set; }

        internal void Queue(Action action) { pending.Add(action); }

        /// <summary>Loading a missing object fails on ExecuteQuery, unless only its Exists is asked for.</summary>
        public void Load<T>(T clientObject, params Expression<Func<T, object>>[] retrievals) where T : ClientObject
        {
            // Only an Exists retrieval changes anything here: every other expression is ignored
            // and Refresh fills in all of the object's properties. In SharePoint, reading a
            // property that the load did not request (or that is outside the default set when none
            // is named) throws PropertyOrFieldNotInitializedException.
            bool existsOnly = retrievals.Any(r => MemberName(r.Body) == "Exists");
            Queue(() => clientObject.Refresh(existsOnly));
        }

        private static string MemberName(Expression e)
        {
            var unary = e as UnaryExpression;
            var member = (unary != null ? unary.Operand : e) as MemberExpression;
            return member == null ? null : member.Member.Name;
        }

        public virtual void ExecuteQuery()
        {
            var batch = pending.ToList();
            pending.Clear();
            foreach (var action in batch) action();
        }

        /// <summary>The signed-in user: the login of the network credentials, or the store's first user without them.</summary>
        internal System.Xml.Linq.XElement CurrentUser()
        {
            var credential = Credentials as NetworkCredential;
            if (credential == null || string.IsNullOrEmpty(credential.UserName))
                return Store.Users().FirstOrDefault() ?? throw Store.HttpError("(401) Unauthorized: the store has no user");
            // The password is never checked, so any login the store knows is accepted. SharePoint
            // answers (401) Unauthorized to a wrong password.
            string login = string.IsNullOrEmpty(credential.Domain) ? credential.UserName : credential.Domain + "\\" + credential.UserName;
            return Store.FindUser(login) ?? Store.FindUser(credential.UserName) ?? throw Store.HttpError("(401) Unauthorized: " + login);
        }

        public void Dispose() { }
    }

    public class ClientContext : ClientRuntimeContext
    {
        public ClientContext(Uri webFullUrl) : this(webFullUrl.ToString()) { }

        public ClientContext(string webFullUrl) : base(webFullUrl)
        {
            Web = new Web(this, Store.Normalize(new Uri(webFullUrl).AbsolutePath));
        }

        public Web Web { get; private set; }

        public ClientAuthenticationMode AuthenticationMode { get; set; }

        public event EventHandler<WebRequestEventArgs> ExecutingWebRequest;

        public override void ExecuteQuery()
        {
            // Handlers get a request for the context's URL, but this stub never sends it, so
            // headers or cookies they set on it have no effect. SharePoint posts the batch through
            // that same request.
            if (ExecutingWebRequest != null)
                ExecutingWebRequest(this, new WebRequestEventArgs(new WebRequestExecutor((HttpWebRequest)WebRequest.Create(Url))));
            base.ExecuteQuery();
        }
    }

    public class WebRequestEventArgs : EventArgs
    {
        public WebRequestEventArgs(WebRequestExecutor executor) { WebRequestExecutor = executor; }
        public WebRequestExecutor WebRequestExecutor { get; private set; }
    }

    public class WebRequestExecutor
    {
        public WebRequestExecutor(HttpWebRequest request) { WebRequest = request; }
        public HttpWebRequest WebRequest { get; private set; }
    }

    public class ClientResult<T>
    {
        public T Value { get; internal set; }
    }

    public abstract class ClientObject
    {
        protected ClientObject(ClientRuntimeContext context) { Context = context; }

        public ClientRuntimeContext Context { get; private set; }

        /// <summary>Reads the object from the store; throws when it is missing, unless existsOnly.</summary>
        internal abstract void Refresh(bool existsOnly);
    }

    public class ClientObjectCollection<T> : ClientObject, IEnumerable<T>
    {
        private readonly Func<IEnumerable<T>> source;
        private List<T> items = new List<T>();

        internal ClientObjectCollection(ClientRuntimeContext context, Func<IEnumerable<T>> source) : base(context) { this.source = source; }

        internal override void Refresh(bool existsOnly) { items = source().ToList(); }

        /// <summary>
        /// Before a load, Count is 0 and enumeration yields nothing in this stub. SharePoint throws
        /// CollectionNotInitializedException when a collection is used before it is loaded.
        /// </summary>
        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class PropertyValues
    {
        public PropertyValues() { FieldValues = new Dictionary<string, object>(); }
        public Dictionary<string, object> FieldValues { get; private set; }
    }

    public class User : ClientObject
    {
        private readonly Func<System.Xml.Linq.XElement> find;

        internal User(ClientRuntimeContext context, Func<System.Xml.Linq.XElement> find) : base(context) { this.find = find; }

        public string LoginName { get; private set; }
        public string Title { get; private set; }

        internal override void Refresh(bool existsOnly)
        {
            var user = find();
            LoginName = (string)user.Attribute("LoginName");
            Title = (string)user.Attribute("Title") ?? LoginName;
        }
    }

    public class FieldUserValue
    {
        public string LookupValue { get; set; }
        public override string ToString() { return LookupValue; }
    }

    public class FieldUrlValue
    {
        public string Url { get; set; }
        public override string ToString() { return Url; }
    }

    public class FileInformation
    {
        public Stream Stream { get; internal set; }
    }
}
