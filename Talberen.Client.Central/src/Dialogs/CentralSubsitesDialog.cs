/*
 * Modal dialog that shows site URLs in a tree and, on OK, returns the chosen node's text in
 * SelectedCentralURL with DialogResult.OK. The constructor that takes a site array turns each
 * entry into top-level nodes. An entry is either XML whose Urls element holds a
 * semicolon-separated list, or plain text split the same way. Each node gets a "TEMPSITE" tag and
 * an empty placeholder child, so it shows an expand sign before its sub-sites are known. Clicking
 * or expanding a node fetches its sub-sites through CentralController, using ConnDetails with
 * CentralURL set to the node's text for the duration of the call, so ConnDetails must be assigned
 * before the tree is used.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using Talberen.Central.Client.Common;

namespace Talberen.Client.Central.Dialogs
{
    public class CentralSubsitesDialog : Form
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Label label1;
        private TreeView CentralSitesTreeView;
        private Button OkButton;
        private Button CancelButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Caller-supplied dictionary; FillNodesWithSubSites writes CentralURL into it and removes
        /// that key again afterwards, so any CentralURL entry the caller had is gone after a click
        /// or expand.
        /// </summary>
        private Dictionary<string, object> _conndetails = null;
        public Dictionary<string, object> ConnDetails
        {
            get { return _conndetails; }
            set { _conndetails = value; }
        }

        /// <summary>
        /// Null until OK or Cancel; Cancel sets it to an empty string.
        /// </summary>
        private string _selectedCentralURL = null;
        public string SelectedCentralURL
        {
            get { return _selectedCentralURL; }
            set { _selectedCentralURL = value; }
        }

        /// <summary>
        /// Raw entries as passed in, each possibly an XML fragment or plain URL text.
        /// </summary>
        private string[] _subSites = null;

        /// <summary>
        /// Leaves the tree empty; only the site-array constructor fills it.
        /// </summary>
        public CentralSubsitesDialog()
        {
            InitializeComponent();
            // The designer title holds a {0} placeholder, which is filled with the calling
            // product's name. An unknown product leaves just "Talberen ".
            this.Text = string.Format(this.Text, GetProductNameFormText());
        }

        public CentralSubsitesDialog(string[] sites)
        {
            InitializeComponent();
            this.Text = string.Format(this.Text, GetProductNameFormText());
            CentralSitesTreeView.ShowPlusMinus = true;
            _subSites = sites;
            FillTreeView();
        }

        /// <summary>
        /// Retrieve Central Identification based on the calling Product 
        /// </summary>
        /// <returns> String </returns>
        private static string GetProductNameFormText()
        {
            // Workflow has no case, so it gets the empty default like any unknown id.
            switch (CentralController.Instance.CallingProductInfo.ProductId)
            {
                case ((int)CallingProductInfo.ProductEnum.Query):
                    return "QUERY";
                case ((int)CallingProductInfo.ProductEnum.Transaction):
                    return "TRANSACTION";
                case (int)CallingProductInfo.ProductEnum.QueryRunner:
                    return "RUNNER for QUERY";
                case (int)CallingProductInfo.ProductEnum.TransactionRunner:
                    return "RUNNER for TRANSACTION";
                case (int)CallingProductInfo.ProductEnum.Direct:
                    return "DIRECT";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// This method fills the tree view with all Root level site collections
        /// </summary>
        /// <returns> Void </returns>
        private void FillTreeView()
        {            
            TreeNode parentNode = null;
            TreeNode childNode = null;
            string s = string.Empty;
            XDocument xdoc;
            XElement xroot;
           
            foreach (string site in _subSites)
            {
                try
                {
                    // s holds the raw entry before parsing, so if parsing throws, the raw text is
                    // what gets split below.
                    s = site;
                    xdoc = XDocument.Parse(s);
                    xroot = xdoc.Root.Element("Urls");
                    s = xroot.Value;
                }
                catch (Exception parseException)
                {
                    // A parse failure is logged, and the loop continues with the unparsed text.
                    objLog.Error(parseException);
                }

                string[] separatedsites = s.Split(new char[] { ';' });

                if (separatedsites != null && separatedsites.Count() > 0)
                {
                    foreach (string separatedsite in separatedsites)
                    {
                        if (!string.IsNullOrEmpty(separatedsite.Trim()))
                        {
                            parentNode = new TreeNode(separatedsite);
                            // "TEMPSITE" marks a node whose sub-sites are not loaded yet;
                            // FillNodesWithSubSites fetches only while the tag is non-empty.
                            parentNode.Tag = "TEMPSITE";
                            // The empty child gives the node an expand sign; it is cleared when
                            // real sub-sites are loaded.
                            childNode = new TreeNode();
                            parentNode.Nodes.Add(childNode);
                            CentralSitesTreeView.Nodes.Add(parentNode);
                        }
                    }
                }
                else
                {
                    parentNode = new TreeNode(site);
                    parentNode.Tag = "TEMPSITE";
                    childNode = new TreeNode();
                    parentNode.Nodes.Add(childNode);
                    CentralSitesTreeView.Nodes.Add(parentNode);
                }

                // Reset so the next entry starts from its own text.
                s = string.Empty;
            }
            CentralSitesTreeView.ShowPlusMinus = true;
        }

        /// <summary>
        /// Selection of Ok button to accept the selected Central site URL.
        /// </summary>
        /// <param name="sender"> Object </param>
        /// <param name="e"> EventArgs </param>
        /// <returns> Void </returns>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog stays open and nothing is returned.
            if (CentralSitesTreeView.SelectedNode != null)
            {
                // The node text is the URL itself, for top-level and loaded sub-site nodes alike.
                SelectedCentralURL = CentralSitesTreeView.SelectedNode.Text;
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Double Click on tree message to select the Central site URL
        /// </summary>
        /// <param name="sender"> Object </param>
        /// <param name="e"> EventArgs </param>
        /// <returns> Void </returns>
        private void CentralSitesTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click takes the same path as OK, so it closes only when a node is selected.
            OkButton_Click(null, null);
        }

        /// <summary>
        /// Mouse Click on Central Site Tree view
        /// </summary>
        /// <param name="sender"> Object </param>
        /// <param name="e"> EventArgs </param>
        /// <returns> Void </returns>
        private void CentralSitesTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            //it takes the landing site as default and lists out the subsites for 
            FillNodesWithSubSites();
        }

        /// <summary>
        /// This function takes the current selected node and retrieves its child nodes 
        /// </summary>
        /// <returns> Void </returns>
        private void FillNodesWithSubSites()
        {
            TreeNode Node = null;
            string strCentralUrl = string.Empty;
            string strTag = string.Empty;

            try
            {
                Node = CentralSitesTreeView.SelectedNode;
                // A click on empty tree space with no selection does nothing.
                if (Node == null) return;

                TreeNode childNode = null;
                TreeNode childNode2 = null;
                IEnumerable<string> result = null;

                strCentralUrl = Node.Text;
                strTag = Node.Tag.ToString();
                if (!string.IsNullOrEmpty(strCentralUrl))
                {
                    // CentralURL is set to the node's URL just for building the login info below;
                    // the finally block removes it.
                    if (!ConnDetails.ContainsKey("CentralURL"))
                    {
                        ConnDetails.Add("CentralURL", strCentralUrl);
                    }
                    else
                    {
                        ConnDetails["CentralURL"] = strCentralUrl;
                    }

                    if (!string.IsNullOrEmpty(strTag))
                    {
                        // Sub-sites are requested with login info built from ConnDetails, which
                        // now carries this node's URL.
                        result = CentralController.Instance.CentralContext.GetAllSites(CentralController.Instance.GetLoginInfoObject(ConnDetails));
                        if (result != null)
                        {
                            // Drops the placeholder and any children from an earlier load before
                            // adding the results.
                            Node.Nodes.Clear();
                            foreach (string child in result)
                            {
                                childNode = new TreeNode(child);
                                childNode.Tag = "TEMPSITE";
                                childNode2 = new TreeNode();
                                childNode.Nodes.Add(childNode2);

                                // isnodeexists stays true only when no child already has this
                                // text, so duplicate names in the result are added once.
                                bool isnodeexists = true;
                                foreach (TreeNode tn in Node.Nodes)
                                {
                                    if (tn.Text.Equals(child))
                                    {
                                        isnodeexists = false;
                                    }
                                }

                                if (isnodeexists)
                                {
                                    Node.Nodes.Add(childNode);
                                    // Clearing the tag marks the node as loaded; if the result is
                                    // empty, the tag stays "TEMPSITE" and the next click or expand
                                    // fetches again.
                                    Node.Tag = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            // A null result leaves the node without children, so its expand sign
                            // goes away.
                            Node.Nodes.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and the node's children are cleared instead of
                // rethrowing.
                MessageBox.Show(ex.Message, Resources.CentralResource.IDC_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Node != null)
                {
                    Node.Nodes.Clear();
                }
                objLog.Debug(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the dictionary never keeps the temporary
                // URL.
                if (ConnDetails.ContainsKey("CentralURL"))
                {
                    ConnDetails.Remove("CentralURL");
                }
            }
        }

        /// <summary>
        /// Click Cancel Button
        /// </summary>
        /// <param name="sender"> Object </param>
        /// <param name="e"> EventArgs </param>
        /// <returns> Void </returns>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Empty rather than null tells the caller the dialog was cancelled.
            SelectedCentralURL = string.Empty;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Before a tree node is expanded this is called.
        /// </summary>
        /// <param name="sender"> Object </param>
        /// <param name="e"> TreeViewCancelEventArgs </param>
        /// <returns> Void </returns>
        private void CentralSitesTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // FillNodesWithSubSites works on SelectedNode, so the node being expanded is selected
            // first.
            CentralSitesTreeView.SelectedNode = e.Node;
            FillNodesWithSubSites();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Fixed 436x322 window with OK as AcceptButton; the tree's BeforeExpand, MouseClick and
        /// MouseDoubleClick events drive the loading and selection logic above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.CentralSitesTreeView = new System.Windows.Forms.TreeView();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select a Central site:";
            // 
            // CentralSitesTreeView
            // 
            this.CentralSitesTreeView.Location = new System.Drawing.Point(16, 38);
            this.CentralSitesTreeView.Name = "CentralSitesTreeView";
            this.CentralSitesTreeView.Size = new System.Drawing.Size(392, 198);
            this.CentralSitesTreeView.TabIndex = 1;
            this.CentralSitesTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.CentralSitesTreeView_BeforeExpand);
            this.CentralSitesTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CentralSitesTreeView_MouseClick);
            this.CentralSitesTreeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CentralSitesTreeView_MouseDoubleClick);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(245, 251);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(333, 251);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CentralSubsitesDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 283);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CentralSitesTreeView);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(436, 322);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(436, 322);
            this.Name = "CentralSubsitesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Talberen {0}";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
