// Stand-in for the Team Foundation client and server. The server's address is the path of an XML
// data file, read once and served from memory: its projects with their work items and fields, and
// its changesets with their date, changed paths and associated work item ids. Save() stores into
// that memory; nothing writes the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace Microsoft.TeamFoundation.Client
{
    public class TeamFoundationServer
    {
        private WorkItemStore m_WIS;
        private VersionControlServer m_SC;

        public TeamFoundationServer(string address)
        {
            XElement server = XElement.Load(address);
            m_WIS = new WorkItemStore(server);
            m_SC = new VersionControlServer(server, m_WIS);
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(WorkItemStore))
                return m_WIS;
            if (serviceType == typeof(VersionControlServer))
                return m_SC;
            return null;
        }
    }
}

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    public class Project
    {
        public Project(string name) { Name = name; }
        public string Name { get; }
    }

    public class WorkItemType
    {
        public WorkItemType(string name) { Name = name; }
        public string Name { get; }
    }

    public class Field
    {
        public Field(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; set; }
    }

    public class FieldCollection : KeyedCollection<string, Field>
    {
        protected override string GetKeyForItem(Field item) { return item.Name; }
    }

    public class WorkItemCollection : List<WorkItem>
    {
    }

    public class WorkItemStore
    {
        // The stored work items by id: <WorkItem Id Type> elements holding <Field Name>value</Field>.
        private Dictionary<int, XElement> m_Items = new Dictionary<int, XElement>();

        internal WorkItemStore(XElement server)
        {
            Projects = new List<Project>();
            foreach (XElement project in server.Elements("Project"))
            {
                Projects.Add(new Project((string)project.Attribute("Name")));
                foreach (XElement wi in project.Elements("WorkItem"))
                    m_Items.Add((int)wi.Attribute("Id"), wi);
            }
        }

        public List<Project> Projects { get; }

        /// <summary>
        /// Throws KeyNotFoundException for an id that the store does not hold.
        /// </summary>
        public WorkItem GetWorkItem(int id)
        {
            return new WorkItem(m_Items[id]);
        }

        /// <summary>
        /// SELECT ... FROM WorkItems WHERE, with [field]=value and [field]&lt;&gt;value conditions joined by
        /// AND, in parentheses or not. A value is a quoted literal or @name from the context.
        /// </summary>
        public WorkItemCollection Query(string wiql, Hashtable context)
        {
            Match m = Regex.Match(wiql, @"^\s*SELECT\s.+?\sFROM\s+WorkItems\s+WHERE(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new ArgumentException("Unsupported query: " + wiql);

            List<string> tokens = Regex.Matches(m.Groups[1].Value, @"\[[^\]]*\]|'[^']*'|@\w+|<>|=|\(|\)|\w+")
                .Cast<Match>().Select(t => t.Value).ToList();
            int pos = 0;
            Func<XElement, bool> where = ParseAnd(tokens, ref pos, context);
            if (pos != tokens.Count)
                throw new ArgumentException("Unexpected " + tokens[pos] + " in query: " + wiql);

            WorkItemCollection result = new WorkItemCollection();
            result.AddRange(m_Items.Values.Where(where).Select(wi => new WorkItem(wi)));
            return result;
        }

        private static Func<XElement, bool> ParseAnd(List<string> tokens, ref int pos, Hashtable context)
        {
            Func<XElement, bool> left = ParseCondition(tokens, ref pos, context);
            while (pos < tokens.Count && tokens[pos].Equals("AND", StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                Func<XElement, bool> first = left, second = ParseCondition(tokens, ref pos, context);
                left = wi => first(wi) && second(wi);
            }
            return left;
        }

        private static Func<XElement, bool> ParseCondition(List<string> tokens, ref int pos, Hashtable context)
        {
            if (tokens[pos] == "(")
            {
                pos++;
                Func<XElement, bool> inner = ParseAnd(tokens, ref pos, context);
                if (pos >= tokens.Count || tokens[pos++] != ")")
                    throw new ArgumentException("Missing ) in query");
                return inner;
            }

            string field = tokens[pos++];
            string op = tokens[pos++];
            string value = tokens[pos++];
            if (!field.StartsWith("[") || (op != "=" && op != "<>"))
                throw new ArgumentException(String.Format("Unsupported condition {0}{1}{2}", field, op, value));
            field = field.Trim('[', ']');
            value = value.StartsWith("@") ? Convert.ToString(context[value.Substring(1)]) : value.Trim('\'');
            bool equal = op == "=";
            return wi => (StoredValue(wi, field) == value) == equal;
        }

        /// <summary>
        /// [System.TeamProject] is the item's project; a field that the item lacks reads ''.
        /// </summary>
        private static string StoredValue(XElement wi, string field)
        {
            if (field == "System.TeamProject")
                return (string)wi.Parent.Attribute("Name");
            XElement stored = StoredField(wi, field);
            return stored == null ? "" : stored.Value;
        }

        internal static XElement StoredField(XElement wi, string name)
        {
            return wi.Elements("Field").FirstOrDefault(f => (string)f.Attribute("Name") == name);
        }
    }

    /// <summary>
    /// A copy of the stored item: a change is seen nowhere else until Save().
    /// </summary>
    public class WorkItem
    {
        private XElement m_Stored;

        internal WorkItem(XElement stored)
        {
            m_Stored = stored;
            Fields = new FieldCollection();
            foreach (XElement f in stored.Elements("Field"))
                Fields.Add(new Field((string)f.Attribute("Name"), f.Value));
        }

        public int Id { get { return (int)m_Stored.Attribute("Id"); } }
        public WorkItemType Type { get { return new WorkItemType((string)m_Stored.Attribute("Type")); } }
        public FieldCollection Fields { get; }
        public string Title { get { return Text("Title"); } }
        public string State { get { return Text("State"); } }
        public string CreatedBy { get { return Text("Created By"); } }

        public bool IsDirty
        {
            get { return Fields.Any(f => Convert.ToString(f.Value) != WorkItemStore.StoredField(m_Stored, f.Name).Value); }
        }

        /// <summary>
        /// Only Title and State are checked here, and only for being non-empty; the real client
        /// checks every field against the rules of its work item type.
        /// </summary>
        public bool IsValid()
        {
            return Title != "" && State != "";
        }

        /// <summary>
        /// The real client sends the changes to the server and raises ValidationException for an
        /// invalid item; here the values are only written into the in-memory element, where later
        /// GetWorkItem and Query calls see them.
        /// </summary>
        public void Save()
        {
            if (!IsValid())
                throw new InvalidOperationException(String.Format("Work Item {0} is invalid: Title and State are required", Id));
            foreach (Field f in Fields)
                WorkItemStore.StoredField(m_Stored, f.Name).Value = Convert.ToString(f.Value);
        }

        private string Text(string name)
        {
            return Fields.Contains(name) ? Convert.ToString(Fields[name].Value) : "";
        }
    }
}

namespace Microsoft.TeamFoundation.VersionControl.Client
{
    public enum RecursionType { None, OneLevel, Full }

    public class VersionSpec
    {
        public static readonly VersionSpec Latest = new VersionSpec();
    }

    public class DateVersionSpec : VersionSpec
    {
        public DateVersionSpec(DateTime date) { Date = date; }
        public DateTime Date { get; }
    }

    public class Changeset
    {
        private WorkItemStore m_WIS;
        private XElement m_Stored;

        internal Changeset(XElement stored, WorkItemStore wis)
        {
            m_Stored = stored;
            m_WIS = wis;
        }

        /// <summary>
        /// The associated work items, from the WorkItems attribute: ids separated by spaces.
        /// </summary>
        public WorkItem[] WorkItems
        {
            get
            {
                return ((string)m_Stored.Attribute("WorkItems") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => m_WIS.GetWorkItem(int.Parse(id))).ToArray();
            }
        }
    }

    public class Item
    {
        public Item(string serverItem) { ServerItem = serverItem; }
        public string ServerItem { get; }
    }

    public class ItemSet
    {
        public ItemSet(Item[] items) { Items = items; }
        public Item[] Items { get; }
    }

    public class VersionControlServer
    {
        private XElement m_Server;
        private WorkItemStore m_WIS;

        internal VersionControlServer(XElement server, WorkItemStore wis)
        {
            m_Server = server;
            m_WIS = wis;
        }

        /// <summary>
        /// The changesets that changed an item under path (recursion Full), dated from versionFrom to
        /// versionTo inclusive, newest first.
        /// </summary>
        public IEnumerable QueryHistory(string path, VersionSpec version, int deletionId, RecursionType recursion, string user,
            VersionSpec versionFrom, VersionSpec versionTo, int maxCount, bool includeChanges, bool slotMode, bool includeDownloadInfo)
        {
            // Version, deletionId, recursion, user and the last three flags are ignored, and both
            // bounds must be DateVersionSpec: the real server also accepts other version specs and
            // null for an open bound, which throw here.
            DateTime from = ((DateVersionSpec)versionFrom).Date;
            DateTime to = ((DateVersionSpec)versionTo).Date;
            return m_Server.Elements("Changeset")
                .Where(c => (DateTime)c.Attribute("Date") >= from && (DateTime)c.Attribute("Date") <= to)
                .Where(c => c.Elements("Change").Any(p => IsUnder(p.Value, path)))
                .OrderByDescending(c => (DateTime)c.Attribute("Date"))
                .Take(maxCount)
                .Select(c => new Changeset(c, m_WIS))
                .ToList();
        }

        /// <summary>
        /// Only the form "$/Folder/*" with RecursionType.OneLevel: the folders one level under $/Folder.
        /// </summary>
        public ItemSet GetItems(string path, RecursionType recursion)
        {
            string parent = path.TrimEnd('*');
            return new ItemSet(m_Server.Descendants("Change")
                .Select(c => c.Value)
                .Where(p => p.StartsWith(parent, StringComparison.OrdinalIgnoreCase) && p.IndexOf('/', parent.Length) > 0)
                .Select(p => p.Substring(0, p.IndexOf('/', parent.Length)))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(p => new Item(p))
                .ToArray());
        }

        private static bool IsUnder(string item, string path)
        {
            return item.Equals(path, StringComparison.OrdinalIgnoreCase)
                || item.StartsWith(path.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase);
        }
    }
}
