using System;
using System.Collections.Generic;

namespace WICreator
{
    /// <summary>
    /// The root of one filtered field (no parent), or one value seen in that field with the number
    /// of work items that use it now.
    /// </summary>
    public class FilterItem
    {
        public string Value;
        public bool Filtered;
        public bool Expanded;
        public int UsedCount;
        public List<FilterItem> Children = new List<FilterItem>();

        public FilterItem(string value, FilterItem parent)
        {
            Value = value;
        }

        /// <summary>
        /// Counts the value's child up on insert, creating it where missing, and down otherwise. A
        /// child whose count falls to 0 stays.
        /// </summary>
        public void UpdateItem(object value, bool insert)
        {
            FilterItem child = Find(value);
            if (child == null)
            {
                if (!insert)
                {
                    return;
                }
                child = new FilterItem(Convert.ToString(value), this);
                Children.Add(child);
            }

            child.UsedCount += insert ? 1 : -1;
        }

        /// <summary>
        /// A value never seen is not filtered.
        /// </summary>
        public bool IsFiltered(object value)
        {
            if (Filtered)
            {
                return true;
            }

            FilterItem child = Find(value);
            return child != null && child.Filtered;
        }

        private FilterItem Find(object value)
        {
            string text = Convert.ToString(value);
            return Children.Find(child => child.Value == text);
        }
    }
}
