/*
 * Stand-in for the helper library NHL_7's ListViewColumnSorter: orders a list view's rows by the
 * text of one column, ascending, as numbers where both cells are numbers and as text otherwise.
 */
using System.Collections;
using System.Windows.Forms;

namespace NHL_7.CSharp
{
    public class ListViewColumnSorter : IComparer
    {
        private int column;

        /// <summary>
        /// Sorts nothing itself; the list view sorts when this is set as its ListViewItemSorter.
        /// </summary>
        public ListViewColumnSorter(ListView lvw, int column)
        {
            this.column = column;
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[column].Text;
            string b = ((ListViewItem)y).SubItems[column].Text;
            double da, db;
            if (double.TryParse(a, out da) && double.TryParse(b, out db)) return da.CompareTo(db);
            return string.Compare(a, b);
        }
    }
}
