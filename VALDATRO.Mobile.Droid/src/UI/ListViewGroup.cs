/*
 * Group row data: a header, three extra text fields, and the Items shown as its child rows.
 */
using System.Collections.Generic;

namespace VALDATRO.Mobile.Droid.UI
{
    public class ListViewGroup<TObject> where TObject : new()
    {
        public string Header { get; set; }
        public string Extra { get; set; }
        public string Extra2 { get; set; }
        public string Extra3 { get; set; }

        public List<TObject> Items { get; set; }
    }
}
