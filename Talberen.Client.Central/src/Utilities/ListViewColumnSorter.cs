namespace Talberen.Client.Central.Utilities
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using log4net;
    using System.Reflection;

    /// <summary>
    /// ListViewColumnSorter class for sorting the columns
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Log4net static field to lod
        /// </summary>
        static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Index into SubItems. It must be below every compared item's SubItems count, or Compare
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private int columnToSort;
        private SortOrder orderOfSort;


        /// <summary>
        /// ListViewColumnSorter Constructor
        /// </summary>
        public ListViewColumnSorter(int pintColumnToSort, SortOrder order)
        {
            objLog.Debug("CENTRAL: Constructor Started Parameter pintColumnToSort: " + pintColumnToSort + ", order: " + order);
            this.columnToSort = pintColumnToSort;
            this.orderOfSort = order;
            objLog.Debug("CENTRAL: Constructor Success");
        }

        /// <summary>
        /// ListViewColumnSorter ConDstructor
        /// </summary>
        public ListViewColumnSorter()
        {
            objLog.Debug("CENTRAL: Constructor Started");
            // Initialize the column to 0
            this.columnToSort = 0;

            // Initialize the sort order to ascending
            this.orderOfSort = SortOrder.Ascending;
            objLog.Debug("CENTRAL: Constructor Success");
        }

        /// <summary>
        /// Property SortColumn to get Column
        /// </summary>
        public int SortColumn
        {
            set
            {
                this.columnToSort = value;
            }
            get
            {
                return this.columnToSort;
            }
        }

        /// <summary>
        /// Property Order to get Sort Order
        /// </summary>
        public SortOrder Order
        {
            set
            {
                this.orderOfSort = value;
            }
            get
            {
                return this.orderOfSort;
            }
        }


        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            objLog.Debug("CENTRAL: Comparing objects for sorting ");
            int compareResult;
            // Only ListViewItem arguments are accepted. Any other type throws
            // InvalidCastException.
            var listviewX = (ListViewItem)x;
            var listviewY = (ListViewItem)y;
            var strDateX = ((ListViewItem)x).SubItems[columnToSort].Text;
            var strDateY = ((ListViewItem)y).SubItems[columnToSort].Text;
            // Cells are compared as dates only when both parse. Under a month-first culture,
            // "10/1/2020" sorts after "9/1/2020", while a text comparison would put it first. If
            // either cell fails to parse, both are compared as text.
            if (IsDateTime(strDateX) && (IsDateTime(strDateY)))
            {
                var dt1 = DateTime.Parse(((ListViewItem)x).SubItems[columnToSort].Text);
                var dt2 = DateTime.Parse(((ListViewItem)y).SubItems[columnToSort].Text);
                compareResult = DateTime.Compare(dt1, dt2);
            }
            else
            {
                // string.Compare with two arguments uses the current culture and is
                // case-sensitive.
                compareResult = string.Compare(listviewX.SubItems[columnToSort].Text, listviewY.SubItems[columnToSort].Text);
            }

            if (orderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (orderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                // SortOrder.None makes every pair equal, so the sort gives no defined order.
                return (0);
            }
        }

        /// <summary>
        /// Method to check whether pstring can be converted to date Time or not
        /// </summary>
        /// <param name="pstrIsDateTime">String to be checked whether Date or not</param>
        /// <returns>true if pstring can be converted to Datetime else false</returns>
        public bool IsDateTime(string pstrIsDateTime)
        {
            objLog.Debug("CENTRAL: Check given String is date Time or not ");
            var blnValue = false;
            var dt = DateTime.MinValue;
            // TryParse uses the current culture, so what counts as a date depends on the machine's
            // regional settings.
            if (DateTime.TryParse(pstrIsDateTime, out dt))
            {
                blnValue = true;
            }
            return blnValue;
        }
    }
}
