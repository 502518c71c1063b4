using System;
using System.Windows.Forms;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Utilities;
using Talberen.Client.Central.Properties;
using Talberen.Client.Central.Resources;

namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// This Class is used to create Dialog box for System Usage Level Settings
    /// </summary>
    internal partial class DlgSystemUsageLevelSettings : Form
    {
        /// <summary>
        /// Logger of the class.
        /// </summary>
        private static readonly log4net.ILog objLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Variable to hold QueryFileDoc
        /// </summary>
        private QueryFileDoc11 _queryFileDoc = null;

        /// <summary>
        /// Variable to hold QueryFileDoc which need to be passed from parent form to this dialog
        /// </summary>
        public QueryFileDoc11 QueryFileDoc
        {
            // The parent form assigns this before showing the dialog; the dialog never creates its
            // own instance.
            get
            {
                return _queryFileDoc;
            }

            set
            {
                _queryFileDoc = value;
            }
        }

        #region Constructor
        /// <summary>
        /// Constructor of class.
        /// </summary>
        public DlgSystemUsageLevelSettings()
        {
            objLog.Debug("Client CENTRAL: Constructor: Started");
            InitializeComponent();
            objLog.Debug("Client CENTRAL: Constructor Success");
        }

        #endregion

        #region Dialog Events.
        /// <summary>
        /// This method handle load event of dialog form, and set values for controls.
        /// </summary>
        /// <param name="sender">Source of event caller.</param>
        /// <param name="e">Arguments of the event.</param>
        private void DlgSystemUsageLevelSettings_Load(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("Client CENTRAL: DlgSystemUsageLevelSettings Load: Started");
                // All three labels read from _queryFileDoc, so QueryFileDoc must be set before the
                // dialog is shown; if it is null, this line throws and the catch below reports the
                // error while the labels keep their designer text.
                lblSystemUsageLevelValue.Text = UtilityFunctions.GetSystemUsageLevelStructFromEnum(_queryFileDoc.SystemUsageLevel);
                // A stored MaxResultRows of 0 means the query has no row cap, so the label shows
                // "No Limit" instead of the number 0.
                lblMaxNoOfRecordsValue.Text = _queryFileDoc.MaxResultRows == 0 ? "No Limit" : _queryFileDoc.MaxResultRows.ToString();
                lblTimeOutValue.Text = _queryFileDoc.TimeOut.ToString();
                objLog.Debug("Client CENTRAL: DlgSystemUsageLevelSettings Load: Success");
            }
            catch (Exception ex)
            {
                // Load failures are shown to the user and logged, not rethrown, so the dialog
                // still opens even when its values could not be filled in.
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("Client CENTRAL: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// This method handle ok button click event of dialog
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL: Button ok click Started");
                // Close is the only action here; the dialog only displays the query settings and
                // writes nothing back to QueryFileDoc.
                Close();
                objLog.Debug("CENTRAL: Button ok click Started");
            }
            catch (Exception ex)
            {
                MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
        }
        #endregion
    }
}
