/*
 * Shows a borderless, fixed 70 by 70 pixel window centred on the screen, with a loading image
 * above a Cancel button and a wait cursor throughout. Clicking Cancel only raises DialogCanceled;
 * the form does not close itself, so its subscribers decide what cancelling does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talberen.Client.Central.Dialogs
{
    public class ProgressDialogWithCancel : Form
    {
        /// <summary>
        /// Fires when the Cancel button is clicked. 
        /// </summary>
        public event EventHandler DialogCanceled;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pctBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        public ProgressDialogWithCancel()
        {

            InitializeComponent();
        }

        /// <summary>
        /// The event is raised only when there are subscribers; with none, the click has no effect.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (DialogCanceled != null)
                DialogCanceled(this, e);
        }
        /// <summary>
        /// components is never assigned in InitializeComponent, so only the base disposal does any
        /// work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.pctBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.btnCancel.Location = new System.Drawing.Point(3, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.UseWaitCursor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pctBox
            // 
            this.pctBox.BackColor = System.Drawing.Color.White;
            this.pctBox.BackgroundImage = global::Talberen.Client.Central.Properties.Resources.loading_transparent;
            this.pctBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pctBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pctBox.Location = new System.Drawing.Point(3, 3);
            this.pctBox.Name = "pctBox";
            this.pctBox.Size = new System.Drawing.Size(63, 32);
            this.pctBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctBox.TabIndex = 0;
            this.pctBox.TabStop = false;
            this.pctBox.UseWaitCursor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.pctBox);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(70, 70);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.UseWaitCursor = true;
            // 
            // ProgressDialogWithCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(70, 70);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(70, 70);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(70, 70);
            this.Name = "ProgressDialogWithCancel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressDialogWithCancel";
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.pctBox)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
