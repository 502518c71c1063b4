/*
 * Shows a welcome link for the signed-in user at the right edge of the control and a drop-down
 * menu for signing in as a different user or to a different site. The constructor builds the
 * controls and then calls SetUserPanel, which reads the login details from CentralController;
 * RefreshUserControl later rewrites the same label, panel width and tooltips from names passed in
 * by the host. Clicking the panel or either link opens the context menu, and each menu item raises
 * RefreshTask with a command string as the sender. The panel and both links share one set of hover
 * handlers, so the highlight looks the same wherever the pointer enters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


using Talberen.Client.Central;
using Talberen.Client.Central.Resources;
using Talberen.Client.Central.Utilities;

using System.Text.RegularExpressions;

namespace Talberen.Client.Central.UserControls
{
    /// <summary>
    /// This user control represents the member function for the user control 
    /// which consists of information about the current user. Also the settings
    /// to change the current user or the SharePoint site also included.
    /// </summary>
    public class UcSignInAsDiffUser : UserControl
    {
        private System.Windows.Forms.LinkLabel llnkSPUserName;
        private Talberen.Client.Central.ExtendedControls.NonFlickerPanel pnlSPUser;
        private System.Windows.Forms.LinkLabel llnkSPUserDropdownMenu;
        private System.Windows.Forms.ContextMenuStrip cmnuSpUser;
        private System.Windows.Forms.ToolStripMenuItem tStpSignInToDiffSite;
        private System.Windows.Forms.ToolStripMenuItem tstpSigninAsDiffUser;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="UcSignInAsDiffUser"/> class.
        /// </summary>
        public UcSignInAsDiffUser()
        {
            try
            {
                // The logger is a static field, so it is ready before InitializeComponent runs and
                // can record a failure there.
                objLog.Debug("CENTRAL: Constructor Started");
                // InitializeComponent must come first, because SetUserPanel writes to the label,
                // the panel and the menu items that it creates.
                InitializeComponent();
                //Feature 293847 Resonsiveness phase-5
                SetUserPanel();
                objLog.Debug("CENTRAL: Constructor Success");
            }
            catch (Exception e)
            {
                // Failures are only logged, so a control that failed to build is still returned to
                // its host.
                objLog.Error("CENTRAL: " + e.Message, e);
            }
        }

        /// <summary>
        /// Subscribers tell the two menu commands apart by the sender, which is the string
        /// "ChangeSite" or "ChangeUser", while the EventArgs is always null.
        /// </summary>
        public event EventHandler RefreshTask = null;
        /// <summary>
        /// One tooltip serves each instance, so every refresh clears it before it attaches the new
        /// user name.
        /// </summary>
        private ToolTip mobjToolTip = new ToolTip();

        /// <summary>
        /// This function sets the user panel with the current user
        /// on loading the user control.
        /// </summary>
        public void SetUserPanel()
        {
            // Stays empty when no branch below sets it, for example for an Office365 login whose
            // Authentication.UserName is already empty.
            String userName = string.Empty;
            try
            { 
            // With no login details the whole method does nothing, and the label keeps its
            // designer text.
            if (CentralController.Instance.objLoginDetails != null)
            {
                // A name that contains '|' is shortened for display; any other name is shown
                // exactly as stored.
                if (CentralController.Instance.objLoginDetails.UserName.Contains("|"))
                {
                    //Feature 293847 Resonsiveness phase-5
                    if (CentralController.Instance.AuthenticationType == Constants.Authtype.Office365)
                    {                        
                        // For Office365 the name comes from the authentication object and not from
                        // the '|'-separated login name.
                        userName = CentralController.Instance.objLoginDetails.Authentication.UserName;
                        Regex emailaddressCheck = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" + @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" + @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$", RegexOptions.Compiled);
                        // Only a name that matches the address pattern is shortened; any other
                        // Office365 name is shown in full.
                        if (emailaddressCheck.IsMatch(userName))
                        {
                            if (userName.Length > 6)
                            {
                                userName = userName.Substring(0, 6) + "..";
                            }
                        }                        
                    }
                    //End
                    else
                    {
                        // Takes the text after the first '|': "a|b" gives "b", and "a|b|c" also
                        // gives "b".
                        userName = CentralController.Instance.objLoginDetails.UserName.Split('|')[1];
                    }
                }
                else
                {
                    userName = CentralController.Instance.objLoginDetails.UserName;
                }
                
                objLog.Debug("CENTRAL:Set the user panel according to current ralneDor user Started");
                // The label's width is read straight after this on the next line, which is where
                // the panel is resized to fit the new text.
                llnkSPUserName.Text = CentralResource.IDS_Welcome + " " + userName;

                // The panel is sized to the name link plus the drop-down link plus 4 pixels; a
                // 120-pixel name and a 16-pixel arrow give a 140-pixel panel.
                pnlSPUser.Width = llnkSPUserName.Width + llnkSPUserDropdownMenu.Width + 4;
                // Right-aligns the panel 20 pixels from the control's edge: a 400-pixel control
                // and a 140-pixel panel give Left 240. The width used is the one the control has
                // at the time of the call.
                pnlSPUser.Left = this.Width - (pnlSPUser.Width + 20);

                mobjToolTip.RemoveAll();
                // The tooltip holds the name after the same shortening as the label, so a
                // shortened Office365 name is also shortened here.
                mobjToolTip.SetToolTip(this.pnlSPUser, userName);
                mobjToolTip.SetToolTip(this.llnkSPUserName, userName);

                // Set to visible first so that a control reused after an Office365 session shows
                // the item again.
                tstpSigninAsDiffUser.Visible = true;
                //Feature 293847 Resonsiveness phase-5
                if (CentralController.Instance.AuthenticationType == Constants.Authtype.Office365)
                {
                    // For Office365 only the change-site item stays in the menu.
                    tstpSigninAsDiffUser.Visible = false;
                }
                tStpSignInToDiffSite.ToolTipText = CentralResource.IDT_SignInToDiffSite;
                objLog.Debug("CENTRAL:Set the user panel according to current ralneDor user Success");
            }
            }
            catch(Exception e)
            {
                // Any exception is logged and swallowed, so a missing resource or a null login
                // field leaves the panel partly updated.
                objLog.Error("CENTRAL: " + e.Message, e); 
            }
        }

        /// <summary>
        /// Handles the Load event for the user control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UcSignInAsDiffUser_Load(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Handles the MouseEnter event for the user panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PnlSPUser_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL:Panel SPUser MouseEnter Event Started");
                // The panel gets its highlight background and the arrow gets its "on" image;
                // MouseLeave reverses both.
                pnlSPUser.BackgroundImage = Properties.Resources.Icon_UserLink;
                llnkSPUserDropdownMenu.Image = Properties.Resources.Icon_on_UserLink;
                objLog.Debug("CENTRAL:Panel SPUser MouseEnter Event Success");
            }
            catch (Exception eX)
            {
                objLog.Error("CENTRAL :" + eX.Message, eX);
                MessageBox.Show(eX.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the MouseLeave event for the user panel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PnlSPUser_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL:Panel SPUser MouseLeave Event Started");
                // Clearing the background image returns the panel to its transparent look.
                pnlSPUser.BackgroundImage = null;
                llnkSPUserDropdownMenu.Image = Properties.Resources.Icon_Off_UserLink;
                objLog.Debug("CENTRAL:Panel SPUser MouseLeave Event Success");
            }
            catch (Exception eX)
            {
                objLog.Error("CENTRAL :" + eX.Message, eX);
                MessageBox.Show(eX.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the Click event for the user panel
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PnlSPUser_Click(object sender, EventArgs e)
        {
            try
            {
                objLog.Debug("CENTRAL:Panel SPUser Click Event Started");
                // Opens the menu just below the panel's bottom-left corner, because the y offset
                // equals the panel's height.
                cmnuSpUser.Show(pnlSPUser, new Point(0, pnlSPUser.Height));
                objLog.Debug("CENTRAL:Panel SPUser Click Event Success");
            }
            catch (Exception eX)
            {
                objLog.Error("CENTRAL :" + eX.Message, eX);
                MessageBox.Show(eX.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }  
             
        /// <summary>
        /// Handles the Click event for the Sign in to diff site sub menu
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TStpSignInToDiffSite_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber the menu item does nothing.
                if (RefreshTask != null)
                    RefreshTask("ChangeSite", null);
            }
            catch (Exception eX)
            {
                objLog.Error("CENTRAL :" + eX.Message, eX);
                // This error shows a fixed connection message from the resources, whereas the
                // other handlers show the exception text.
                MessageBox.Show(CentralResource.IDM_ErrorConnectingCentral, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Handles the Click event for the Sign in as diff user sub menu
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tstpSigninAsDiffUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (RefreshTask != null)
                    RefreshTask("ChangeUser", null);
            }
            catch (Exception eX)
            {
                objLog.Error("CENTRAL :" + eX.Message, eX);
                MessageBox.Show(eX.Message, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both arguments must be non-null, or nothing changes apart from the debug log. The
        /// display name wins over the user name; an empty display name falls back to the user name
        /// cut to 10 characters with no dots, so "abcdefghijkl" shows "abcdefghij". When both are
        /// empty, the label text stays the same but the panel is still resized and the tooltips are
        /// set to the empty user name.
        /// </summary>
        public void RefreshUserControl(string pstrDisplayName, string pstrUserName)
        {
            try
            {
                if (pstrDisplayName != null && pstrUserName != null)
                {
                    if (!string.IsNullOrEmpty(pstrDisplayName))
                    {
                        llnkSPUserName.Text = CentralResource.IDS_Welcome + " " + pstrDisplayName;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(pstrUserName))
                        {
                            String dispUserName = pstrUserName;
                            if (pstrUserName.Length > 10)
                            {
                                dispUserName = pstrUserName.Substring(0, 10);
                            }
                            llnkSPUserName.Text = CentralResource.IDS_Welcome + " " + dispUserName;
                        }
                    }

                    pnlSPUser.Width = llnkSPUserName.Width + llnkSPUserDropdownMenu.Width + 4;
                    pnlSPUser.Left = this.Width - (pnlSPUser.Width + 20);

                    mobjToolTip.RemoveAll();
                    // The tooltips always show the full user name, even when the label shows the
                    // display name or the shortened form.
                    mobjToolTip.SetToolTip(this.pnlSPUser, pstrUserName);
                    mobjToolTip.SetToolTip(this.llnkSPUserName, pstrUserName);
                }
                objLog.Debug("Set the user panel according to current user");                
            }
            catch (Exception e)
            {
                objLog.Error("UcSignAsDiffUser :" + e.Message, e);
            }
        }

        /// <summary>
        /// Disposes the container that holds the context menu, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The resource file supplies sizes, positions and menu texts; the code here wires Click,
        /// MouseEnter and MouseLeave of the panel and both links to the same three handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSignInAsDiffUser));
            this.llnkSPUserName = new System.Windows.Forms.LinkLabel();
            this.pnlSPUser = new Talberen.Client.Central.ExtendedControls.NonFlickerPanel();
            this.llnkSPUserDropdownMenu = new System.Windows.Forms.LinkLabel();
            this.cmnuSpUser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tstpSigninAsDiffUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tStpSignInToDiffSite = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSPUser.SuspendLayout();
            this.cmnuSpUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // llnkSPUserName
            // 
            resources.ApplyResources(this.llnkSPUserName, "llnkSPUserName");
            this.llnkSPUserName.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llnkSPUserName.Name = "llnkSPUserName";
            this.llnkSPUserName.TabStop = true;
            this.llnkSPUserName.Click += new System.EventHandler(this.PnlSPUser_Click);
            this.llnkSPUserName.MouseEnter += new System.EventHandler(this.PnlSPUser_MouseEnter);
            this.llnkSPUserName.MouseLeave += new System.EventHandler(this.PnlSPUser_MouseLeave);
            // 
            // pnlSPUser
            // 
            this.pnlSPUser.BackColor = System.Drawing.Color.Transparent;
            this.pnlSPUser.Controls.Add(this.llnkSPUserName);
            this.pnlSPUser.Controls.Add(this.llnkSPUserDropdownMenu);
            resources.ApplyResources(this.pnlSPUser, "pnlSPUser");
            this.pnlSPUser.Name = "pnlSPUser";
            this.pnlSPUser.Click += new System.EventHandler(this.PnlSPUser_Click);
            this.pnlSPUser.MouseEnter += new System.EventHandler(this.PnlSPUser_MouseEnter);
            this.pnlSPUser.MouseLeave += new System.EventHandler(this.PnlSPUser_MouseLeave);
            // 
            // llnkSPUserDropdownMenu
            // 
            resources.ApplyResources(this.llnkSPUserDropdownMenu, "llnkSPUserDropdownMenu");
            this.llnkSPUserDropdownMenu.Image = Properties.Resources.Icon_Off_UserLink;
            this.llnkSPUserDropdownMenu.Name = "llnkSPUserDropdownMenu";
            this.llnkSPUserDropdownMenu.Click += new System.EventHandler(this.PnlSPUser_Click);
            this.llnkSPUserDropdownMenu.MouseEnter += new System.EventHandler(this.PnlSPUser_MouseEnter);
            this.llnkSPUserDropdownMenu.MouseLeave += new System.EventHandler(this.PnlSPUser_MouseLeave);
            // 
            // cmnuSpUser
            // 
            this.cmnuSpUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstpSigninAsDiffUser,
            this.tStpSignInToDiffSite});
            this.cmnuSpUser.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmnuSpUser, "cmnuSpUser");
            // 
            // tstpSigninAsDiffUser
            // 
            this.tstpSigninAsDiffUser.Name = "tstpSigninAsDiffUser";
            resources.ApplyResources(this.tstpSigninAsDiffUser, "tstpSigninAsDiffUser");
            this.tstpSigninAsDiffUser.Click += new System.EventHandler(this.tstpSigninAsDiffUser_Click);
            // 
            // tStpSignInToDiffSite
            // 
            this.tStpSignInToDiffSite.Name = "tStpSignInToDiffSite";
            resources.ApplyResources(this.tStpSignInToDiffSite, "tStpSignInToDiffSite");
            this.tStpSignInToDiffSite.Click += new System.EventHandler(this.TStpSignInToDiffSite_Click);
            // 
            // UcSignInAsDiffUser
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlSPUser);
            this.Name = "UcSignInAsDiffUser";
            resources.ApplyResources(this, "$this");
            this.pnlSPUser.ResumeLayout(false);
            this.pnlSPUser.PerformLayout();
            this.cmnuSpUser.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Named after the declaring type and shared by every instance of the control.
        /// </summary>
        private static readonly log4net.ILog objLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
