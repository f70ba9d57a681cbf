using System;
using System.Windows.Forms;
using System.Drawing;

namespace RSSPinger
{
	public partial class BugReportDialog : Form
	{
		private System.Windows.Forms.Label labelBugReport;
		private System.Windows.Forms.TextBox textBoxDetails;
		private ES.Controls.ESButton buttonOK;

		private void InitializeComponent()
		{
			this.labelBugReport = new System.Windows.Forms.Label();
			this.textBoxDetails = new System.Windows.Forms.TextBox();
			this.buttonOK = new ES.Controls.ESButton();
			this.SuspendLayout();
			// 
			// labelBugReport
			// 
			this.labelBugReport.Location = new System.Drawing.Point(12, 9);
			this.labelBugReport.Name = "labelBugReport";
			this.labelBugReport.Size = new System.Drawing.Size(456, 36);
			this.labelBugReport.TabIndex = 0;
			// 
			// textBoxDetails
			// 
			this.textBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDetails.Location = new System.Drawing.Point(12, 48);
			this.textBoxDetails.Multiline = true;
			this.textBoxDetails.Name = "textBoxDetails";
			this.textBoxDetails.ReadOnly = true;
			this.textBoxDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxDetails.Size = new System.Drawing.Size(456, 220);
			this.textBoxDetails.TabIndex = 1;
			this.textBoxDetails.WordWrap = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(393, 276);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// BugReportDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(480, 311);
			this.Controls.Add(this.labelBugReport);
			this.Controls.Add(this.textBoxDetails);
			this.Controls.Add(this.buttonOK);
			this.MinimizeBox = false;
			this.Name = "BugReportDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
