/*
 * Compares two ListView items by the column chosen at construction (0 by default). The sort
 * direction is read from that column header's Tag, and column 0 and column 2 are compared as
 * integers, column 1 as text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MemoryPlus
{
    /// <summary>
    /// Implements the manual sorting of items by columns.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int col;
        public ListViewItemComparer()
        {
            this.col = 0;
        }
        public ListViewItemComparer(int column)
        {
            this.col = column;
        }

        /// <summary>
        /// 自定义列表视图排序，并根据当前排序状态自动按降序或倒序进行排序
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            ListViewItem A = (ListViewItem)x;
            ListViewItem B = (ListViewItem)y;

            ColumnHeader xColumn = A.ListView.Columns[col];
            // A header with no Tag counts as Ascending; any other Tag must be a boxed SortOrder or
            // the cast throws.
            SortOrder sortOrder = (xColumn.Tag == null) ? SortOrder.Ascending : (SortOrder)xColumn.Tag;
            // Ascending gives sign -1, so the raw difference is negated: for "12" against "5" in
            // column 0, 12 - 5 = 7 becomes -7.
            int sign = (sortOrder == SortOrder.Ascending) ? -1 : 1;

            switch (col)
            {
                case 0:
                    return sign * (int.Parse(A.SubItems[0].Text) - int.Parse(B.SubItems[0].Text));
                case 1:
                    return sign * A.SubItems[1].Text.CompareTo(B.SubItems[1].Text);
                case 2:
                    // Commas and "K" are stripped before parsing, so "1,024 K" becomes 1024; text
                    // that still isn't an integer makes int.Parse throw.
                    return sign * (int.Parse(A.SubItems[2].Text.Replace(",", "").Replace("K", "").Trim()) - int.Parse(B.SubItems[2].Text.Replace(",", "").Replace("K", "").Trim()));
                default:
                    // Any other column falls back to column 1 text, with no sign applied.
                    return string.Compare(A.SubItems[1].Text, B.SubItems[1].Text);
            }
        }
    }
}
