using System.IO;
using System.Reflection;
using Xunit;

// The forms share one display and one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WICreator.Tests
{
    static class TestData
    {
        /// <summary>
        /// Writes a data file of the Team Foundation stand-in: project PROJ with the given work
        /// items, and the given changesets.
        /// </summary>
        public static string Server(string workItems, string changesets = "")
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Server><Project Name='PROJ'>" + workItems + "</Project>" + changesets + "</Server>");
            return path;
        }

        public static string Item(int id, int parent, int firstChild, int next, string state = "Active")
        {
            return string.Format("<WorkItem Id='{0}' Type='Task'><Field Name='Title'>Item {0}</Field><Field Name='State'>{4}</Field>"
                + "<Field Name='Created By'>alice</Field><Field Name='ParentWI'>{1}</Field><Field Name='FirstChildWI'>{2}</Field>"
                + "<Field Name='NextWI'>{3}</Field></WorkItem>", id, parent, firstChild, next, state);
        }

        public static string Changeset(string date, string workItems, string path)
        {
            return string.Format("<Changeset Date='{0}' WorkItems='{1}'><Change>{2}</Change></Changeset>", date, workItems, path);
        }

        /// <summary>
        /// A field of the object, private or not.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }
    }
}
