/*
 * One section of items with a header title; the title reads as an empty string when unset or null,
 * and a list passed in is stored as given.
 */
using System.Collections.Generic;

namespace Torvevik.Core.Mobile.Common.UI
{
    public class TableViewSection<T>
    {
        string headerTitle;

        public TableViewSection()
        {
            Items = new List<T>();
        }

        public TableViewSection(IList<T> items)
        {
            Items = items;
        }

        public IList<T> Items { get; set; }

        public string HeaderTitle
        {
            get { return this.headerTitle ?? string.Empty; }
            set { this.headerTitle = value; }
        }
    }
}
