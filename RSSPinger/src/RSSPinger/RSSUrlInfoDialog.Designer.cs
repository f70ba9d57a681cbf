using System;
using System.Windows.Forms;
using System.Drawing;

namespace RSSPinger
{
	public partial class RSSUrlInfoDialog : Form
	{
		private System.Windows.Forms.Label labelUrl;
		private ES.Controls.ESTextBox textBoxUrl;
		private System.Windows.Forms.Label labelTitle;
		private ES.Controls.ESTextBox textBoxTitle;
		private System.Windows.Forms.Label labelSiteUrl;
		private ES.Controls.ESTextBox textBoxSiteUrl;
		private System.Windows.Forms.Label labelDescription;
		private ES.Controls.ESTextBox textBoxDescription;
		private System.Windows.Forms.Label labelCategory;
		private ES.Controls.ESTextBox textBoxCategory;
		private System.Windows.Forms.Label labelName;
		private ES.Controls.ESTextBox textBoxName;
		private System.Windows.Forms.Label labelEMail;
		private ES.Controls.ESTextBox textBoxEMail;
		private ES.Controls.ESButton buttonOK;
		private ES.Controls.ESButton buttonCancel;

		private void InitializeComponent()
		{
			this.labelUrl = new System.Windows.Forms.Label();
			this.textBoxUrl = new ES.Controls.ESTextBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new ES.Controls.ESTextBox();
			this.labelSiteUrl = new System.Windows.Forms.Label();
			this.textBoxSiteUrl = new ES.Controls.ESTextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new ES.Controls.ESTextBox();
			this.labelCategory = new System.Windows.Forms.Label();
			this.textBoxCategory = new ES.Controls.ESTextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new ES.Controls.ESTextBox();
			this.labelEMail = new System.Windows.Forms.Label();
			this.textBoxEMail = new ES.Controls.ESTextBox();
			this.buttonOK = new ES.Controls.ESButton();
			this.buttonCancel = new ES.Controls.ESButton();
			this.SuspendLayout();
			// 
			// a label and its text box a row
			// 
			this.InitializeField(this.labelUrl, "labelUrl", this.textBoxUrl, "textBoxUrl", 0);
			this.InitializeField(this.labelTitle, "labelTitle", this.textBoxTitle, "textBoxTitle", 1);
			this.InitializeField(this.labelSiteUrl, "labelSiteUrl", this.textBoxSiteUrl, "textBoxSiteUrl", 2);
			this.InitializeField(this.labelDescription, "labelDescription", this.textBoxDescription, "textBoxDescription", 3);
			this.InitializeField(this.labelCategory, "labelCategory", this.textBoxCategory, "textBoxCategory", 4);
			this.InitializeField(this.labelName, "labelName", this.textBoxName, "textBoxName", 5);
			this.InitializeField(this.labelEMail, "labelEMail", this.textBoxEMail, "textBoxEMail", 6);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(332, 210);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 14;
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(413, 210);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 15;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// RSSUrlInfoDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(500, 245);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "RSSUrlInfoDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void InitializeField(Label label, string labelName, TextBox textBox, string textBoxName, int row)
		{
			label.Location = new System.Drawing.Point(12, 15 + row * 27);
			label.Name = labelName;
			label.Size = new System.Drawing.Size(110, 20);
			label.TabIndex = row * 2;
			textBox.Location = new System.Drawing.Point(128, 12 + row * 27);
			textBox.Name = textBoxName;
			textBox.Size = new System.Drawing.Size(360, 20);
			textBox.TabIndex = row * 2 + 1;
			this.Controls.Add(label);
			this.Controls.Add(textBox);
		}
	}
}
