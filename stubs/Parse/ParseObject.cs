/*
 * Stand-in for the Parse .NET SDK's objects, users and queries: each call is one request to the
 * local Parse Server's REST API. The logged-in user's session is kept in a file under the user's
 * local application data, so the next start finds it as CurrentUser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Parse
{
    public class ParseObject
    {
        static readonly string[] ServerKeys = { "__type", "className", "objectId", "createdAt", "updatedAt", "sessionToken", "ACL" };

        internal readonly Dictionary<string, object> data = new Dictionary<string, object>();
        internal readonly HashSet<string> dirty = new HashSet<string>();

        public ParseObject(string className)
        {
            ClassName = className;
        }

        internal static ParseObject Create(string className) => className == "_User" ? new ParseUser() : new ParseObject(className);

        public string ClassName { get; }
        public string ObjectId { get; internal set; }
        public ParseACL ACL { get; set; }

        internal string Path => ClassName == "_User" ? "users" : "classes/" + ClassName;

        public object this[string key]
        {
            get => data[key];
            set
            {
                data[key] = value;
                dirty.Add(key);
            }
        }

        public bool ContainsKey(string key) => data.ContainsKey(key);

        public T Get<T>(string key) => ParseClient.Convert<T>(data[key]);

        internal void MergeFromServer(JObject json)
        {
            if (json["objectId"] != null)
                ObjectId = (string)json["objectId"];
            // Fields in the server's reply, such as createdAt and updatedAt, are skipped and not
            // kept anywhere, so nothing like the SDK's CreatedAt and UpdatedAt can be read back
            // after a save or fetch.
            foreach (var property in json.Properties().Where(p => !ServerKeys.Contains(p.Name)))
            {
                data[property.Name] = ParseClient.Decode(property.Value);
                dirty.Remove(property.Name);
            }
        }

        protected JObject EncodeChanges()
        {
            var body = new JObject();
            foreach (var key in dirty)
                body[key] = JToken.FromObject(ParseClient.Encode(data[key]) ?? JValue.CreateNull());
            if (ACL != null)
                body["ACL"] = ACL.ToJson();
            return body;
        }

        /// <summary>
        /// Creates the object on its first save and sends only the changed fields after that.
        /// </summary>
        public virtual async Task SaveAsync()
        {
            var body = EncodeChanges();
            var json = ObjectId == null
                ? await ParseClient.RequestAsync(HttpMethod.Post, Path, body).ConfigureAwait(false)
                : await ParseClient.RequestAsync(HttpMethod.Put, Path + "/" + ObjectId, body).ConfigureAwait(false);
            dirty.Clear();
            MergeFromServer((JObject)json);
        }

        public virtual async Task FetchAsync()
        {
            MergeFromServer((JObject)await ParseClient.RequestAsync(HttpMethod.Get, Path + "/" + ObjectId).ConfigureAwait(false));
        }

        public static ParseQuery<ParseObject> GetQuery(string className) => new ParseQuery<ParseObject>(className);
    }

    public class ParseQuery<T> where T : ParseObject
    {
        readonly string className;
        readonly JObject where = new JObject();
        string order;

        public ParseQuery(string className)
        {
            this.className = className;
        }

        /// <summary>
        /// In the Parse SDK queries are immutable and each call returns a new query, but here the
        /// same query is changed and returned, so a query kept and reused holds every condition and
        /// order added to it before.
        /// </summary>
        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            where[key] = JToken.FromObject(ParseClient.Encode(value));
            return this;
        }

        public ParseQuery<T> OrderBy(string key)
        {
            order = key;
            return this;
        }

        public async Task<T> GetAsync(string objectId)
        {
            var obj = (T)ParseObject.Create(className);
            obj.ObjectId = objectId;
            await obj.FetchAsync().ConfigureAwait(false);
            return obj;
        }

        public async Task<T> FirstAsync()
        {
            var query = "?limit=1&where=" + Uri.EscapeDataString(where.ToString(Newtonsoft.Json.Formatting.None)) + (order == null ? "" : "&order=" + Uri.EscapeDataString(order));
            var json = await ParseClient.RequestAsync(HttpMethod.Get, ParseObject.Create(className).Path + query).ConfigureAwait(false);
            var first = ((JArray)json["results"]).FirstOrDefault() as JObject;
            if (first == null)
                throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "No results matched the query.");
            var obj = (T)ParseObject.Create(className);
            obj.MergeFromServer(first);
            return obj;
        }
    }

    public class ParseUser : ParseObject
    {
        static ParseUser currentUser;
        static string currentUserFile;

        public ParseUser() : base("_User")
        {
        }

        static string SessionFile => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "FenleVio", "parse-session.json");

        /// <summary>
        /// The logged-in user, read from the session file on first use after a start (or after the
        /// user's data folder changes).
        /// </summary>
        public static ParseUser CurrentUser
        {
            get
            {
                if (currentUserFile != SessionFile)
                    currentUser = null;
                currentUserFile = SessionFile;
                if (currentUser == null && File.Exists(SessionFile))
                {
                    var json = JObject.Parse(File.ReadAllText(SessionFile));
                    currentUser = new ParseUser { SessionToken = (string)json["sessionToken"] };
                    currentUser.MergeFromServer(json);
                }
                return currentUser;
            }
        }

        public string SessionToken { get; private set; }

        public bool IsAuthenticated => SessionToken != null && ReferenceEquals(this, CurrentUser);

        public string Username
        {
            get => data.TryGetValue("username", out var value) ? (string)value : null;
            set => this["username"] = value;
        }

        public string Email
        {
            get => data.TryGetValue("email", out var value) ? (string)value : null;
            set => this["email"] = value;
        }

        public string Password
        {
            set => this["password"] = value;
        }

        static void BecomeCurrent(ParseUser user)
        {
            currentUser = user;
            currentUserFile = SessionFile;
            var json = JObject.FromObject(user.data.Where(d => d.Key != "password").ToDictionary(d => d.Key, d => ParseClient.Encode(d.Value)));
            json["objectId"] = user.ObjectId;
            json["sessionToken"] = user.SessionToken;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(SessionFile));
            File.WriteAllText(SessionFile, json.ToString());
        }

        void TakeServerReply(JObject json)
        {
            if (json["sessionToken"] != null)
                SessionToken = (string)json["sessionToken"];
            MergeFromServer(json);
            data.Remove("password");
        }

        public async Task SignUpAsync()
        {
            var json = (JObject)await ParseClient.RequestAsync(HttpMethod.Post, "users", EncodeChanges(), "").ConfigureAwait(false);
            dirty.Clear();
            TakeServerReply(json);
            BecomeCurrent(this);
        }

        public static async Task<ParseUser> LogInAsync(string username, string password)
        {
            var body = new JObject { ["username"] = username, ["password"] = password };
            var json = (JObject)await ParseClient.RequestAsync(HttpMethod.Post, "login", body, "").ConfigureAwait(false);
            var user = new ParseUser();
            user.TakeServerReply(json);
            BecomeCurrent(user);
            return user;
        }

        public static async Task LogOutAsync()
        {
            var token = CurrentUser?.SessionToken;
            currentUser = null;
            if (File.Exists(SessionFile))
                File.Delete(SessionFile);
            if (token != null)
            {
                try
                {
                    await ParseClient.RequestAsync(HttpMethod.Post, "logout", new JObject(), token).ConfigureAwait(false);
                }
                catch (ParseException)
                {
                    // The session is already gone on the server.
                }
            }
        }

        public override async Task SaveAsync()
        {
            await base.SaveAsync().ConfigureAwait(false);
            data.Remove("password");
            if (IsAuthenticated)
                BecomeCurrent(this);
        }

        public override async Task FetchAsync()
        {
            await base.FetchAsync().ConfigureAwait(false);
            if (IsAuthenticated)
                BecomeCurrent(this);
        }

        public static async Task RequestPasswordResetAsync(string email)
        {
            await ParseClient.RequestAsync(HttpMethod.Post, "requestPasswordReset", new JObject { ["email"] = email }, "").ConfigureAwait(false);
        }
    }
}
