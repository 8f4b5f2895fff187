// Stand-in for Yaowi.Common.Windows.Controls.ListViewSorter of the Yaowi.Common library (written for this project).
using System.Collections;
using System.Windows.Forms;
using Yaowi.Common.Collections;

namespace Yaowi.Common.Windows.Controls
{
    // Sorts a ListView when a column header is clicked, with the comparer set for
    // that column (by header text) in ColumnComparerCollection; a column without one
    // is compared as strings. A second click on the same column reverses the order.
    public class ListViewSorter
    {
        private readonly ListView listView;
        private readonly ColumnComparerCollection columnComparerCollection = new ColumnComparerCollection();
        private int sortColumn = -1;
        private bool descending;

        public ListViewSorter(ListView listView)
        {
            this.listView = listView;
            this.listView.ColumnClick += OnColumnClick;
        }

        public ColumnComparerCollection ColumnComparerCollection
        {
            get { return columnComparerCollection; }
        }

        private void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == sortColumn)
            {
                descending = !descending;
            }
            else
            {
                sortColumn = e.Column;
                descending = false;
            }

            ColumnHeader header = listView.Columns[e.Column];
            IComparer comparer = columnComparerCollection[header.Text];
            if (comparer == null)
            {
                comparer = columnComparerCollection[header.Name];
            }
            if (comparer == null)
            {
                comparer = new StringComparer();
            }

            listView.ListViewItemSorter = new ItemComparer(e.Column, comparer, descending);
            listView.Sort();
        }

        // Compares two ListViewItems by the text of one column.
        private sealed class ItemComparer : IComparer
        {
            private readonly int column;
            private readonly IComparer comparer;
            private readonly bool descending;

            public ItemComparer(int column, IComparer comparer, bool descending)
            {
                this.column = column;
                this.comparer = comparer;
                this.descending = descending;
            }

            public int Compare(object x, object y)
            {
                int result = comparer.Compare(CellText(x as ListViewItem), CellText(y as ListViewItem));
                return descending ? -result : result;
            }

            private string CellText(ListViewItem item)
            {
                if (item == null || column >= item.SubItems.Count)
                {
                    return string.Empty;
                }
                return item.SubItems[column].Text;
            }
        }
    }
}
