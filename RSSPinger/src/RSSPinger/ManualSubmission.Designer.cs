using System;
using System.Windows.Forms;
using System.Drawing;

namespace RSSPinger
{
	public partial class ManualSubmission : Form
	{
		private System.Windows.Forms.Label labelManualSubmission;
		private System.Windows.Forms.TextBox textBoxRssInfos;
		private ES.Controls.ESButton buttonClose;

		private void InitializeComponent()
		{
			this.labelManualSubmission = new System.Windows.Forms.Label();
			this.textBoxRssInfos = new System.Windows.Forms.TextBox();
			this.buttonClose = new ES.Controls.ESButton();
			this.SuspendLayout();
			// 
			// labelManualSubmission
			// 
			this.labelManualSubmission.Location = new System.Drawing.Point(12, 9);
			this.labelManualSubmission.Name = "labelManualSubmission";
			this.labelManualSubmission.Size = new System.Drawing.Size(536, 36);
			this.labelManualSubmission.TabIndex = 0;
			// 
			// textBoxRssInfos
			// 
			this.textBoxRssInfos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRssInfos.BackColor = System.Drawing.Color.White;
			this.textBoxRssInfos.Location = new System.Drawing.Point(12, 48);
			this.textBoxRssInfos.Multiline = true;
			this.textBoxRssInfos.Name = "textBoxRssInfos";
			this.textBoxRssInfos.ReadOnly = true;
			this.textBoxRssInfos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxRssInfos.Size = new System.Drawing.Size(536, 300);
			this.textBoxRssInfos.TabIndex = 1;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(473, 356);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// ManualSubmission
			// 
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(560, 391);
			this.Controls.Add(this.labelManualSubmission);
			this.Controls.Add(this.textBoxRssInfos);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "dialogManualSubmission";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
