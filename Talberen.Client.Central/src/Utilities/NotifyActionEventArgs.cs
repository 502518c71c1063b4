namespace Talberen.Client.Central.Utilities
{
    using System;
    using System.Data;

    /// <summary>
    /// Args to pass to Notify Actions
    /// </summary>
    public class NotifyActionEventArgs : EventArgs
    {
        #region Property variables

        /// <summary>
        /// Both tables are held by reference. Rows a handler adds to OutTable are visible to the
        /// code that raised the event through the same instance.
        /// </summary>
        private DataTable _dtblOutTable;
        private DataTable _dtblArgs;

        #endregion Property variables

        #region Constructor

        /// <summary>
        /// Parameter-less costructor
        /// </summary>        
        public NotifyActionEventArgs()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pdtblArgs">DataTable to pass</param>
        /// <param name="pdtblOut">OutDatatable to</param>
        public NotifyActionEventArgs(DataTable pdtblArgs, DataTable pdtblOut)
        {
            // Either table may be null. The parameterless constructor leaves both null until the
            // properties are set.
            this._dtblArgs = pdtblArgs;
            this._dtblOutTable = pdtblOut;
        }

        #endregion Event arguments

        #region Properties

        /// <summary>
        /// Arguments to pass to action
        /// </summary>
        public DataTable Args
        {
            get { return this._dtblArgs; }
            set { this._dtblArgs = value; }
        }

        /// <summary>
        /// Result if any
        /// </summary>
        public DataTable OutTable
        {
            get { return this._dtblOutTable; }
            set { this._dtblOutTable = value; }
        }

        #endregion Properties

    }
}
