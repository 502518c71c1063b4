/*
 * Shows a grid of templates fetched from an online service and lets the user open either a
 * selected online template or a local .wbd file, handing the file bytes to the OpenScript event
 * together with where they came from. A refresh runs the service extraction through an
 * asynchronous delegate call, pumps the message loop behind a progress dialog until it completes,
 * and then copies the rows of the static DirectTemplateDataTable into the grid, keeping each file
 * id in a hidden fourth column. Double-clicking a row or pressing Enter on it reads that hidden
 * id, downloads the file the same way and raises OpenScript. While work runs, the control disables
 * itself and raises the static EnableDisableControl event so hosts can disable their own controls,
 * and status text goes out through UpdateMessageStatus; finally blocks restore both.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using OnlineTemplateClient.Resource;
using OnlineTemplateClient.Properties;

namespace OnlineTemplateClient
{
    public partial class BapiTemplateControl : UserControl
    {
        /// <summary>
        /// Raised through UpdateStatus; an empty string is sent after each operation to clear the
        /// status text.
        /// </summary>
        public delegate void UpdateMessagehandler(string pstrStatusMessage);
        public event UpdateMessagehandler UpdateMessageStatus;

        /// <summary>
        /// The event is static, so a subscriber receives requests from every instance; true asks
        /// listeners to disable their controls and false to enable them, as sent by
        /// DisableControls.
        /// </summary>
        public delegate void EnableDisableControlHandler(Boolean IsDisable);
        public static event EnableDisableControlHandler EnableDisableControl;

        /// <summary>
        /// Matches mobjTemplateInfo.DownloadTemplateFile so that DownloadTemplateFile can run it
        /// through BeginInvoke and collect the bytes with EndInvoke.
        /// </summary>
        private delegate byte[] DownloadFileData(int ID);

        /// <summary>
        /// Created in the constructor for the Direct product; it supplies the extraction and
        /// download calls and carries the ErrorMessage text that is shown after a failed extraction
        /// or download.
        /// </summary>
        private TemplateInfo mobjTemplateInfo = null;
        /// <summary>
        /// Parameterless signature that lets FillUserControl run ExtractDirectDataFromService
        /// asynchronously.
        /// </summary>
        private delegate void LaunchUserControl();
        /// <summary>
        /// Progress dialog shown while a background call runs; it is reassigned for each refresh or
        /// download.
        /// </summary>
        private DownloadProgressDialog mobjfrmShowDownloadProgress = null;

        /// <summary>
        /// Receives the whole template as bytes plus its origin; OpenFile raises it only after
        /// checking that the bytes are not null or empty.
        /// </summary>
        public delegate void OnlineDirectScriptHandler(byte[] byteScriptData, DirectFileLocation penuFileLocation);
        public event OnlineDirectScriptHandler OpenScript;

        public enum DirectFileLocation
        {
            Local = 0,
            Online = 1
        }

        /// <summary>
        /// Fallback initial directory for the browse dialog when the text box yields no directory.
        /// </summary>
        string mstrDirectFilePath = string.Empty;

        /// <summary>
        /// Creates the control.
        /// </summary>
        /// <param name="pstrDirectFilePath">Initial directory for browsing local templates.</param>
        public BapiTemplateControl(string pstrDirectFilePath)
        {
            // Must run first, because the lines below configure the grid that it creates.
            InitializeComponent();

            mobjTemplateInfo = new TemplateInfo(WinOnlineTemplateService.CommonenumProductId.Direct);

            // Columns are file name, title, description and file id, filled by index in
            // FillUserControl; the header, width and tooltip helpers below index columns 0 to 2
            // and need this count to be set first.
            BapiTemplateDetailGrid.ColumnCount = 4;
            BapiTemplateDetailGrid.ColumnHeadersVisible = true;

            SetColHeaderText();
            SetMappingGridColumnWidths();
            SetColHeaderStyle();
            SetStyleofGrid();
            SetFileCellStyle();

            mstrDirectFilePath = pstrDirectFilePath;

            SetToolTip();
        }

        /// <summary>
        /// Gets sets Directemplate DataTable
        /// </summary>
        public static DataTable DirectTemplateDataTable
        {
            // Static and shared by all instances; FillUserControl reads it once the service
            // extraction has finished and treats null as a failed extraction. Its rows need
            // TemplateFileName, Title, FileDescription and an int FileId, because OpenFile unboxes
            // the id with an int cast.
            get;
            set;
        }
        /// <summary>
        /// Gets sets Directcategory datatable
        /// </summary>
        public static DataTable DirectCategoryDataTable
        {
            get;
            set;
        }

        public void SetState()
        {
            this.Visible = true;
        }

        /// <summary>
        /// Fill User Control
        /// </summary>
        private void FillUserControl()
        {
            string lstrStatusMessage = string.Empty;
            try
            {
                // Both the host controls and this control are disabled before the background work
                // starts, because the DoEvents loop below keeps the message loop running and would
                // otherwise still pass input to them.
                DisableControls(true);
                this.Enabled = false;

                lstrStatusMessage = string.Format(OnlineTemplateClientResources.IDS_DownloadingDirectScripts,
                                                  WinOnlineTemplateService.CommonenumProductId.Direct.ToString().ToUpper());
                UpdateStatus(lstrStatusMessage);
                // The extraction is started through the delegate's BeginInvoke, so it runs off the
                // UI thread while the progress dialog is shown.
                LaunchUserControl asyncTask = new LaunchUserControl(mobjTemplateInfo.ExtractDirectDataFromService);
                IAsyncResult engineResult = asyncTask.BeginInvoke(null, null);
                mobjfrmShowDownloadProgress = new DownloadProgressDialog();
                mobjfrmShowDownloadProgress.Show(this);

                // Polls for completion while pumping messages so that the window and the progress
                // dialog keep repainting; the UI thread stays inside this loop until the call
                // returns.
                while (!engineResult.IsCompleted)
                {
                    Application.DoEvents();
                }

                mobjfrmShowDownloadProgress.Close();
                mobjfrmShowDownloadProgress.Dispose();

                // EndInvoke comes after the dialog is closed and rethrows any exception from the
                // extraction, which reaches the catch below and is shown in a message box.
                asyncTask.EndInvoke(engineResult);
                lstrStatusMessage = string.Empty;
                UpdateStatus(lstrStatusMessage);

                // Old rows are cleared before the null check, so a failed refresh leaves the grid
                // empty.
                BapiTemplateDetailGrid.Rows.Clear();

                // After the error is shown, ErrorMessage is reset so that a later failure does not
                // repeat stale text; the return still passes through the finally block.
                if (DirectTemplateDataTable == null)
                {
                    MessageBox.Show(OnlineTemplateClientResources.IDM_ErrorOccuredINDataExtract + Environment.NewLine + mobjTemplateInfo.ErrorMessage, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mobjTemplateInfo.ErrorMessage = string.Empty;
                    return;
                }
                
                // Grid row indexes match table row indexes because the grid was just cleared; for
                // example, table row 2 fills grid row 2, with its FileId in column 3.
                for (int lintRow = 0; lintRow < DirectTemplateDataTable.Rows.Count; lintRow++)
                {
                    BapiTemplateDetailGrid.Rows.Add();
                    BapiTemplateDetailGrid[0, lintRow].Value = DirectTemplateDataTable.Rows[lintRow]["TemplateFileName"];
                    BapiTemplateDetailGrid[1, lintRow].Value = DirectTemplateDataTable.Rows[lintRow]["Title"];
                    BapiTemplateDetailGrid[2, lintRow].Value = DirectTemplateDataTable.Rows[lintRow]["FileDescription"];
                    BapiTemplateDetailGrid[3, lintRow].Value = DirectTemplateDataTable.Rows[lintRow]["FileId"];
                }

                // The id column stays in the grid but hidden, so OpenFile can read it from the
                // selected row.
                BapiTemplateDetailGrid.Columns[3].Visible = false;
                BapiTemplateDetailGrid.RowHeadersVisible = false;
                Application.DoEvents();
                this.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early return and exceptions, so the status is
                // always cleared and the controls are always enabled again.
                lstrStatusMessage = string.Empty;
                UpdateStatus(lstrStatusMessage);
                DisableControls(false);
                this.Enabled = true;
            }

        }

        /// <summary>
        /// Set File Cell Style
        /// </summary>
        private void SetFileCellStyle()
        {
            // GraphicsUnit.Pixel makes the size 11 pixels, not 11 points.
            Font lobjCellFontStyle = new Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            DataGridViewCellStyle lobjFileCellStyle = new DataGridViewCellStyle()
            {
                BackColor = Color.FromArgb(255, 255, 255),
                SelectionBackColor = Color.FromArgb(246, 207, 133),
                Font = lobjCellFontStyle,
                ForeColor = Color.FromArgb(102, 102, 102),
                SelectionForeColor = Color.FromArgb(102, 102, 102)
            };
            // Applies to every data row; header cells are styled separately in SetStyleofGrid.
            BapiTemplateDetailGrid.RowsDefaultCellStyle = lobjFileCellStyle;
        }

        /// <summary>
        /// Set Col Header Style
        /// </summary>
        private void SetColHeaderStyle()
        {
            // Only the three visible columns get tooltips; they reuse the same resource strings as
            // the header text in SetColHeaderText.
            BapiTemplateDetailGrid.Columns[0].HeaderCell.ToolTipText = OnlineTemplateClientResources.IDT_ToolTipFor_DirectTemplate;
            BapiTemplateDetailGrid.Columns[1].HeaderCell.ToolTipText = OnlineTemplateClientResources.IDT_ToolTipFor_Title;
            BapiTemplateDetailGrid.Columns[2].HeaderCell.ToolTipText = OnlineTemplateClientResources.IDT_ToolTipFor_FMName;
        }

        /// <summary>
        /// Set Mapping Grid Column Widths
        /// </summary>
        private void SetMappingGridColumnWidths()
        {
            // Widths are in pixels; column 2 is then set to fill the remaining width.
            BapiTemplateDetailGrid.Columns[0].Width = 130;
            BapiTemplateDetailGrid.Columns[1].Width = 300;
            BapiTemplateDetailGrid.Columns[2].Width = 250;
            BapiTemplateDetailGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Set Col Header Text
        /// </summary>
        private void SetColHeaderText()
        {
            BapiTemplateDetailGrid.Columns[0].HeaderText = OnlineTemplateClientResources.IDT_ToolTipFor_DirectTemplate;
            BapiTemplateDetailGrid.Columns[1].HeaderText = OnlineTemplateClientResources.IDT_ToolTipFor_Title;
            BapiTemplateDetailGrid.Columns[2].HeaderText = OnlineTemplateClientResources.IDT_ToolTipFor_FMName;
        }

        /// <summary>
        /// Set Style of Grid
        /// </summary>
        private void SetStyleofGrid()
        {
            // Must be false for the custom header colours and fonts below to be drawn instead of
            // the system visual style.
            BapiTemplateDetailGrid.EnableHeadersVisualStyles = false;
            DataGridViewCellStyle lobjCellStyle = new DataGridViewCellStyle();

            BapiTemplateDetailGrid.AllowUserToAddRows = false;
            BapiTemplateDetailGrid.AllowUserToDeleteRows = false;
            BapiTemplateDetailGrid.AllowUserToResizeRows = false;

            //Set Grid Border Property
            BapiTemplateDetailGrid.BorderStyle = BorderStyle.None;
            BapiTemplateDetailGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            //Set Grid CellStyle Property
            lobjCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            lobjCellStyle.BackColor = Color.FromArgb(211, 218, 237);
            lobjCellStyle.Font = new Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            lobjCellStyle.SelectionBackColor = Color.FromArgb(211, 218, 237);
            lobjCellStyle.SelectionForeColor = Color.FromArgb(211, 218, 237);
            lobjCellStyle.WrapMode = true ? DataGridViewTriState.True : DataGridViewTriState.False;
            BapiTemplateDetailGrid.ColumnHeadersDefaultCellStyle = lobjCellStyle;
            BapiTemplateDetailGrid.RowHeadersDefaultCellStyle = lobjCellStyle;
            // Column headers are bold while the rows keep the regular font set in
            // SetFileCellStyle.
            BapiTemplateDetailGrid.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            BapiTemplateDetailGrid.RowHeadersDefaultCellStyle.SelectionBackColor = Color.LightGray;
            BapiTemplateDetailGrid.RowHeadersDefaultCellStyle.SelectionForeColor = Color.Black;

            BapiTemplateDetailGrid.AllowUserToAddRows = false;
            BapiTemplateDetailGrid.ColumnHeadersHeight = 20;
            BapiTemplateDetailGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            BapiTemplateDetailGrid.Cursor = Cursors.Hand;
            BapiTemplateDetailGrid.Location = new Point(0, 0);
            // Renames the grid at runtime to a value different from the one the designer assigns.
            BapiTemplateDetailGrid.Name = "BapiTemplate";
            // FillUserControl hides the row headers again after loading rows.
            BapiTemplateDetailGrid.RowHeadersVisible = true;
            // Full-row selection lets OpenFile take SelectedRows[0]; with MultiSelect off in the
            // designer, at most one row is selected.
            BapiTemplateDetailGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Set Main Components
        /// </summary>
        private void SetMainComponents()
        {
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the tooltip to be displayed over the refresh picture.
        /// </summary>
        private void SetToolTip()
        {
            ToolTip toolTip1 = new ToolTip();
            // Attaches the refresh hint to the refresh picture.
            toolTip1.SetToolTip(this.RefreshPicture, OnlineTemplateClientResources.IDT_ToolTipForRefresh);
        }

        /// <summary>
        /// Browse button click event. Opens a file select dialog to get a local file to open.
        /// </summary>
        /// <param name="sender">Event generator.</param>
        /// <param name="e">Event inputs.</param>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            string lstrInitialDirectory = string.Empty;

            // The filter only narrows the dialog's listing; OpenFile checks the extension again
            // because the text box can also be typed into.
            BapiOpenFileDialog.Filter = " WBD Files (*.wbd)|*.wbd";
            // Clearing the name first means a cancelled dialog leaves FileName empty, so the check
            // below skips opening even though the ShowDialog result is not examined.
            BapiOpenFileDialog.FileName = string.Empty;

            if (!string.IsNullOrEmpty(BapiTemplateTextBox.Text.Trim()))
            {
                // Uses the folder of the path in the text box, for example C:\t\a.wbd gives C:\t;
                // for a root path it returns null.
                lstrInitialDirectory = Path.GetDirectoryName(BapiTemplateTextBox.Text.Trim());
            }

            // Falls back to the path given to the constructor when the text box is empty or has no
            // directory part.
            BapiOpenFileDialog.InitialDirectory = string.IsNullOrEmpty(lstrInitialDirectory) ? mstrDirectFilePath : lstrInitialDirectory;
            BapiOpenFileDialog.ShowDialog();

            if (!string.IsNullOrEmpty(BapiOpenFileDialog.FileName))
            {
                BapiTemplateTextBox.Text = BapiOpenFileDialog.FileName;
                OpenFile(false);
            }
        }


        /// <summary>
        /// Open button click event to open and modify a local copy of the file.
        /// </summary>
        /// <param name="sender">Event generator.</param>
        /// <param name="e">Event inputs.</param>
        private void Open_Click(object sender, EventArgs e)
        {
            // Opens whatever path is in the text box, whether typed or chosen with the browse
            // dialog.
            OpenFile(false);
        }

        /// <summary>
        /// Opens a template file.
        /// </summary>
        /// <param name="pblnGridData">
        /// true - Template will be opened from the tempalte grid
        /// false - A local template file will be opened.
        /// </param>
        private void OpenFile(Boolean pblnGridData)
        {
            string lstrFilePath = string.Empty;
            try
            {
                if (pblnGridData)
                {
                    DisableControls(true);
                    this.Enabled = false;

                    // With no selected row nothing is opened; the finally block still re-enables
                    // the controls.
                    if (BapiTemplateDetailGrid.SelectedRows.Count > 0)
                    {
                        DataGridViewRow dgvr = BapiTemplateDetailGrid.SelectedRows[0];
                        // Reads the hidden FileId from column 3; the cast needs the cell to hold a
                        // boxed int.
                        int lintFileID = (int)dgvr.Cells[3].Value;

                        // Blocks behind the progress dialog until the download completes.
                        byte[] lbytDownloadedFile = DownloadTemplateFile(lintFileID);
                        // Null and zero length get different messages: null means no template was
                        // returned and shows the service error text, while zero length means the
                        // template exists but is empty.
                        if (lbytDownloadedFile == null)
                        {
                            MessageBox.Show(OnlineTemplateClientResources.IDM_NoTemplateExists + Environment.NewLine + mobjTemplateInfo.ErrorMessage, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (lbytDownloadedFile.Length == 0)
                        {
                            MessageBox.Show(OnlineTemplateClientResources.IDS_EmptyDirectTemplate, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        string lstrStatusMessage = string.Format(OnlineTemplateClientResources.IDS_OpeningScript, WinOnlineTemplateService.CommonenumProductId.Direct.ToString().ToUpper());

                        // The status is set before the event and cleared after it, so it shows
                        // while the handlers run synchronously.
                        UpdateStatus(lstrStatusMessage);
                        OpenScript(lbytDownloadedFile, DirectFileLocation.Online);
                        UpdateStatus(string.Empty);
                    }
                }
                else
                {
                    lstrFilePath = BapiTemplateTextBox.Text.Trim();
                    // The host controls are disabled even when the path is empty; the return below
                    // still reaches the finally block, which enables them again.
                    DisableControls(true);

                    if (string.IsNullOrEmpty(lstrFilePath))
                    {
                        return;
                    }

                    if (File.Exists(lstrFilePath))
                    {
                        // The comparison ignores case, so .WBD is accepted as well as .wbd.
                        if (Path.GetExtension(lstrFilePath).Equals(".wbd", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // This control is disabled only once the file is known to exist and
                            // has the right extension.
                            this.Enabled = false;

                            //Get the binary of the template                          
                            byte[] byteArray = File.ReadAllBytes(lstrFilePath);
                            // A zero-byte file is rejected rather than passed to OpenScript.
                            if (byteArray.Length > 0)
                            {
                                OpenScript(byteArray, DirectFileLocation.Local);
                            }
                            else
                            {
                                MessageBox.Show(OnlineTemplateClientResources.IDS_EmptyFile, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(OnlineTemplateClientResources.IDS_InvalidDirectFile, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format(OnlineTemplateClientResources.IDS_FileDoesNotExist, lstrFilePath), OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, OnlineTemplateClientResources.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                DisableControls(false);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Downloads the template file.
        /// </summary>
        /// <param name="intFileId">File Id to download.</param>
        /// <returns>
        /// Binary file data.
        /// </returns>
        private byte[] DownloadTemplateFile(int intFileId)
        {
            byte[] lbytTemplateFile = null;

            // Runs the service download asynchronously; the id is passed to BeginInvoke and the
            // bytes come back from EndInvoke.
            DownloadFileData asyncTask = new DownloadFileData(mobjTemplateInfo.DownloadTemplateFile) ;
            IAsyncResult asyncResult;
            asyncResult = asyncTask.BeginInvoke(intFileId, null, null);
            // The using block disposes the dialog even if EndInvoke throws.
            using (mobjfrmShowDownloadProgress = new DownloadProgressDialog())
            {

                mobjfrmShowDownloadProgress.Show(this);

                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                }

                mobjfrmShowDownloadProgress.Close();
                // Returns the downloaded bytes or rethrows the download's exception, which reaches
                // the catch in OpenFile.
                lbytTemplateFile = asyncTask.EndInvoke(asyncResult);
            }

            return lbytTemplateFile;
        }        

        /// <summary>
        /// Updates the Status Message.
        /// </summary>
        /// <param name="pstrStatus">Status message</param>
        private void UpdateStatus(string pstrStatus)
        {
            // The check lets the control work when no status handler is attached.
            if (UpdateMessageStatus != null)
            {
                UpdateMessageStatus(pstrStatus);
            }
        }

        /// <summary>
        /// Enables the controls.
        /// </summary>
        /// <param name="pblnDisable">
        /// true - Disable
        /// false - Enable
        /// </param>
        private void DisableControls(Boolean pblnDisable)
        {
            // The event is static, so this reaches subscribers attached through any instance.
            if (EnableDisableControl != null)
            {
                EnableDisableControl(pblnDisable);
            }
        }

        private void BapiTemplateDetailGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header opens nothing; the
            // download message set here stays until OpenFile replaces it after the download.
            if (e.RowIndex > -1)
            {
                UpdateStatus(string.Format(OnlineTemplateClientResources.IDS_DownloadScript, WinOnlineTemplateService.CommonenumProductId.Direct.ToString().ToUpper()));
                OpenFile(true);
            }
        }

        private void RefreshPicture_Click(object sender, EventArgs e)
        {
            FillUserControl();
        }

        private void BapiTemplateDetailGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return produced by the Enter key, so Enter opens the
            // selected template just as a double-click does.
            if (e.KeyChar == (char)13)
            {
                OpenFile(true);
            }
        }

        private void BapiTemplateDetailGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Only Handled is set, not SuppressKeyPress, so the KeyPress handler still
                // receives the Enter character and opens the template.
                e.Handled = true;
            }
        }
    }
}
