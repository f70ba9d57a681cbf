using System;
using System.Windows.Forms;
using System.Drawing;

namespace RSSPinger
{
	public partial class OptionsDialog : Form
	{
		private System.Windows.Forms.Label labelLanguage;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private ES.Controls.ESGroupBox groupBoxProxy;
		private ES.Controls.ESCheckBox checkBoxUseProxy;
		private System.Windows.Forms.Label labelProxyAddress;
		private ES.Controls.ESTextBox textBoxProxyAddress;
		private System.Windows.Forms.Label labelProxyPort;
		private System.Windows.Forms.NumericUpDown numericUpDownProxyPort;
		private ES.Controls.ESButton buttonOK;
		private ES.Controls.ESButton buttonCancel;

		private void InitializeComponent()
		{
			this.labelLanguage = new System.Windows.Forms.Label();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.groupBoxProxy = new ES.Controls.ESGroupBox();
			this.checkBoxUseProxy = new ES.Controls.ESCheckBox();
			this.labelProxyAddress = new System.Windows.Forms.Label();
			this.textBoxProxyAddress = new ES.Controls.ESTextBox();
			this.labelProxyPort = new System.Windows.Forms.Label();
			this.numericUpDownProxyPort = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new ES.Controls.ESButton();
			this.buttonCancel = new ES.Controls.ESButton();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProxyPort)).BeginInit();
			this.groupBoxProxy.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelLanguage
			// 
			this.labelLanguage.Location = new System.Drawing.Point(12, 15);
			this.labelLanguage.Name = "labelLanguage";
			this.labelLanguage.Size = new System.Drawing.Size(110, 23);
			this.labelLanguage.TabIndex = 0;
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.Location = new System.Drawing.Point(128, 12);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(200, 21);
			this.comboBoxLanguage.TabIndex = 1;
			// 
			// groupBoxProxy
			// 
			this.groupBoxProxy.Controls.Add(this.checkBoxUseProxy);
			this.groupBoxProxy.Controls.Add(this.labelProxyAddress);
			this.groupBoxProxy.Controls.Add(this.textBoxProxyAddress);
			this.groupBoxProxy.Controls.Add(this.labelProxyPort);
			this.groupBoxProxy.Controls.Add(this.numericUpDownProxyPort);
			this.groupBoxProxy.Location = new System.Drawing.Point(12, 45);
			this.groupBoxProxy.Name = "groupBoxProxy";
			this.groupBoxProxy.Size = new System.Drawing.Size(316, 105);
			this.groupBoxProxy.TabIndex = 2;
			this.groupBoxProxy.TabStop = false;
			// 
			// checkBoxUseProxy
			// 
			this.checkBoxUseProxy.Location = new System.Drawing.Point(10, 19);
			this.checkBoxUseProxy.Name = "checkBoxUseProxy";
			this.checkBoxUseProxy.Size = new System.Drawing.Size(290, 20);
			this.checkBoxUseProxy.TabIndex = 0;
			this.checkBoxUseProxy.CheckedChanged += new System.EventHandler(this.OnCheckedChangedUseProxy);
			// 
			// labelProxyAddress
			// 
			this.labelProxyAddress.Location = new System.Drawing.Point(10, 48);
			this.labelProxyAddress.Name = "labelProxyAddress";
			this.labelProxyAddress.Size = new System.Drawing.Size(100, 20);
			this.labelProxyAddress.TabIndex = 1;
			// 
			// textBoxProxyAddress
			// 
			this.textBoxProxyAddress.Location = new System.Drawing.Point(116, 45);
			this.textBoxProxyAddress.Name = "textBoxProxyAddress";
			this.textBoxProxyAddress.Size = new System.Drawing.Size(190, 20);
			this.textBoxProxyAddress.TabIndex = 2;
			this.textBoxProxyAddress.WaterText = "127.0.0.1";
			this.textBoxProxyAddress.WaterTextForeColor = System.Drawing.Color.Gray;
			// 
			// labelProxyPort
			// 
			this.labelProxyPort.Location = new System.Drawing.Point(10, 76);
			this.labelProxyPort.Name = "labelProxyPort";
			this.labelProxyPort.Size = new System.Drawing.Size(100, 20);
			this.labelProxyPort.TabIndex = 3;
			// 
			// numericUpDownProxyPort
			// 
			this.numericUpDownProxyPort.Location = new System.Drawing.Point(116, 73);
			this.numericUpDownProxyPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDownProxyPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownProxyPort.Name = "numericUpDownProxyPort";
			this.numericUpDownProxyPort.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownProxyPort.TabIndex = 4;
			this.numericUpDownProxyPort.Value = new decimal(new int[] { 8080, 0, 0, 0 });
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(172, 162);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(253, 162);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// OptionsDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(340, 197);
			this.Controls.Add(this.labelLanguage);
			this.Controls.Add(this.comboBoxLanguage);
			this.Controls.Add(this.groupBoxProxy);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownProxyPort)).EndInit();
			this.groupBoxProxy.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
