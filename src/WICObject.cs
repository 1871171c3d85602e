using System;
using System.Collections.Generic;

using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace WICreator
{
    /// <summary>
    /// One work item of the main window's tree, with the work items under it.
    /// </summary>
    public class WICObject
    {
        public WorkItem WI;
        public List<WICObject> Children = new List<WICObject>();

        public WICObject(WorkItem wi)
        {
            WI = wi;
        }
    }
}
