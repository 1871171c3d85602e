using System;
using System.Collections.Generic;
using System.Xml;

using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace WIManager
{
    /// <summary>
    /// The work item network lives in three integer fields of each work item: ParentWI (the
    /// parent), FirstChildWI (the first child) and NextWI (the next sibling). 0, -1 or empty means
    /// none. Setters only change the field; saving stays with the caller.
    /// </summary>
    public class WINetworkModel
    {
        private WorkItemStore m_WIS;

        /// <summary>
        /// The model definition is not read: every link follows the three fields.
        /// </summary>
        public WINetworkModel(WorkItemStore wis, XmlElement model)
        {
            m_WIS = wis;
        }

        /// <summary>
        /// Null where the id names no work item of the store.
        /// </summary>
        public WorkItem GetWorkItem(int id)
        {
            if (id <= 0)
            {
                return null;
            }

            try
            {
                return m_WIS.GetWorkItem(id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public WorkItem WIGetParent(WorkItem wi)
        {
            return GetWorkItem(GetFieldParentWI(wi));
        }

        public WorkItem GetFirstChildWorkItem(WorkItem wi)
        {
            return GetWorkItem(GetField(wi, "FirstChildWI"));
        }

        public WorkItem GetNextWorkItem(WorkItem wi)
        {
            return GetWorkItem(GetField(wi, "NextWI"));
        }

        /// <summary>
        /// The chain FirstChildWI, then NextWI of each. It ends at none, at a missing item or at an
        /// item given already, so a cyclic chain is walked once.
        /// </summary>
        public IEnumerable<WorkItem> WIGetChildren(WorkItem parent)
        {
            if (parent == null)
            {
                yield break;
            }

            List<int> foundWIids = new List<int>();
            WorkItem child = GetFirstChildWorkItem(parent);
            while (child != null && !foundWIids.Contains(child.Id))
            {
                foundWIids.Add(child.Id);
                yield return child;
                child = GetNextWorkItem(child);
            }
        }

        public int GetFieldParentWI(WorkItem wi)
        {
            return GetField(wi, "ParentWI");
        }

        public void SetFieldNextWI(WorkItem wi, int id)
        {
            wi.Fields["NextWI"].Value = id;
        }

        public void SetFieldFirstChildWI(WorkItem wi, int id)
        {
            wi.Fields["FirstChildWI"].Value = id;
        }

        private int GetField(WorkItem wi, string name)
        {
            int id;
            if (wi.Fields.Contains(name) && int.TryParse(Convert.ToString(wi.Fields[name].Value), out id))
            {
                return id;
            }
            return 0;
        }
    }
}
