/*
 * Orders DataGridView rows by the value in one column, comparing numerically when both cells hold
 * doubles and as text otherwise, then flipping the sign for descending order.
 */
using System.Collections; 
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Compares two Datagrid rows
    /// </summary>
    internal class RowComparer : IComparer
    {
        #region Attributes

        private int columnIndex = 1;
        /// <summary>
        /// Static, so every comparer shares it, and the most recently constructed comparer sets the
        /// direction for all of them.
        /// </summary>
        private static int sortOrderModifier = 1;

        #endregion

        #region Constructors

        public RowComparer(int columnIndex, SortOrder sortOrder)
        {
            // SortOrder.None matches neither branch and keeps the last direction set.
            if(sortOrder == SortOrder.Descending)
            {
                sortOrderModifier = -1;
            }
            else if(sortOrder == SortOrder.Ascending)
            {
                sortOrderModifier = 1;
            }
            this.columnIndex = columnIndex;
        }

        #endregion

        #region IComparer Members
        public int Compare(object x, object y)
        {
            DataGridViewRow DataGridViewRow1 = (DataGridViewRow)x;
            DataGridViewRow DataGridViewRow2 = (DataGridViewRow)y;

            object CellValue1 = DataGridViewRow1.Cells[columnIndex].Value;
            object CellValue2 = DataGridViewRow2.Cells[columnIndex].Value;

            int RetVal = 0;
                
            // Mixed values, such as 2.0 and "abc", are compared as text.
            if (CellValue1 is double && CellValue2 is double)
            {
                RetVal = ((double)CellValue1).CompareTo(CellValue2);
            }
            else
            {
                // A null cell value compares as empty text.
                RetVal = string.Compare(System.Convert.ToString(CellValue1), System.Convert.ToString(CellValue2));
            }

            // For example, 3.0 against 5.0 gives -1, and descending turns it into 1, so the 5.0
            // row sorts first.
            return RetVal * sortOrderModifier;
        }
        #endregion
    }
}
