using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.Properties;
using Talberen.Client.Central.Resources;

namespace Talberen.Client.Central.Dialogs
{
	/// <summary>
	/// ralneDor information dialog
	/// </summary>
	public class DlgRalneDorInfo : Form
	{
		#region Private Variables

		/// <summary>
		/// Instance variable holds the logger
		/// </summary>
		private static readonly ILog ObjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion Private Variables

		#region public structs
		private struct Columns
		{
			//Main columns
			public const string Property = "Property";
			public const string Value = "Value";
		}
		#endregion

		#region Declarations

		private LinkLabel llblUserProfile;
		private Button btnOk;
		private Button btnCancel;
		private Label lblMessage;
		private string _message = string.Empty;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		/// <summary>
		/// This function initializes a new instance of the dlgRalneDorInfo class and is a default constructor.
		/// </summary>
		/// <param name="objAppType">enuCallingApp enum value </param>
		public DlgRalneDorInfo(EnuCallingApp objAppType)
		{
			InitializeComponent();
			ObjLog.Debug("CENTRAL: Constructor Success");
		}
		#endregion Constructor
		#region Public Properties

		public string Message
		{
			get
			{
				return _message;
			}

			set
			{
				_message = value;
			}
		}
		#endregion

		#region Event Handlers

		#region frmSpSettings_Load
		/// <summary>
		/// Shows the ralneDor information dialog
		/// </summary>
		/// <param name="sender">Object that raises this event.</param>
		/// <param name="e">A <see cref="EventArgs"></see> that contains the event data.</param>
		private void RalneDorInfo_Load(object sender, EventArgs e)
		{
			try
			{
				ObjLog.Debug("CENTRAL: RalneDorInfo Load Started");

				// Message is copied to the label only when the form loads, so it must be set
				// before Show or ShowDialog. Later changes are not displayed.
				lblMessage.Text = _message;
				ObjLog.Debug("CENTRAL: RalneDorInfo Load Success");				
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and logged here instead of escaping the event
				// handler.
				MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
				ObjLog.Error("CENTRAL: " + ex.Message, ex);
			}
		}
		#endregion frmSpSettings_Load

		# region llblUserProfile_LinkClicked

		/// <summary>
		/// This function needs Link Label as input and brings up the user profile.
		/// </summary>
		/// <param name="sender">sender can be (System.Object) the object which initiates the eventhandler.</param>
		/// <param name="e"></param>
		private void LlblUserProfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ObjLog.Debug("CENTRAL: user profile link click Started");
				UserProfile _userProfile = new UserProfile();
				_userProfile.ViewUserProfile();
				ObjLog.Debug("CENTRAL: user profile link click Success");
			}
			catch (Exception ex)
			{
				MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
				ObjLog.Error("CENTRAL: " + ex.Message, ex);
			}
		}
		#endregion

		#region btnOk_Click

		/// <summary>
		/// This function responds to the 'OK' button click and sets the dialog results as being
		/// 'OK' and hides the dialog.
		/// </summary>
		/// <param name="sender">Object initiating the eventhandler</param>
		/// <param name="e">No specific event data is generated</param>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			try
			{
				ObjLog.Debug("CENTRAL: Button ok click Started");
				// Assigning DialogResult ends a modal ShowDialog and returns this value to the
				// caller.
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
				ObjLog.Debug("CENTRAL: Button ok click Success");
			}
			catch (Exception ex)
			{
				MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
				ObjLog.Error("CENTRAL: " + ex.Message, ex);
			}
		}
		#endregion

		#region btnCancel_Click

		/// <summary>
		/// This function responds to the cancel button click and sets the dialog results as
		/// 'CANCEL' and hides the dialog.
		/// </summary>
		/// <param name="sender">Object initiating the eventhandler.</param>
		/// <param name="e">No specific event data is generated.</param>
		private void BtnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				ObjLog.Debug("CENTRAL: Button cancel click Started");
				// btnCancel is also the form's CancelButton, so pressing Esc runs this handler and
				// also ends with Cancel.
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				Close();
				ObjLog.Debug("CENTRAL: Button cancel click Success");
			}
			catch (Exception ex)
			{
				MessageBox.Show(CentralResource.IDM_ERROR_OP + " " + ex.Message);
				ObjLog.Error("CENTRAL: " + ex.Message, ex);
			}
		}
		#endregion
		#endregion
		#region Approval Actions

		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer creates it, so the null check covers that
			// case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (DlgRalneDorInfo));
			this.llblUserProfile = new System.Windows.Forms.LinkLabel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// llblUserProfile
			// 
			resources.ApplyResources(this.llblUserProfile, "llblUserProfile");
			this.llblUserProfile.Name = "llblUserProfile";
			this.llblUserProfile.TabStop = true;
			this.llblUserProfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlblUserProfile_LinkClicked);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// dlgRalneDorInfo
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = Properties.Resources.dialog_Panel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.llblUserProfile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgRalneDorInfo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.RalneDorInfo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion Approval Actions
    }
}
