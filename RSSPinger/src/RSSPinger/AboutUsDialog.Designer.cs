using System;
using System.Windows.Forms;
using System.Drawing;

namespace RSSPinger
{
	public partial class AboutUsDialog : Form
	{
		private ES.Controls.ESLabel labelAboutProgId;
		private System.Windows.Forms.Label labelIDKey;
		private System.Windows.Forms.Label labelAboutRegistrationKey;
		private System.Windows.Forms.Label labelRegisterKey;
		private System.Windows.Forms.Label labelDistributor;
		private System.Windows.Forms.PictureBox pictureBoxDistrib;
		private System.Windows.Forms.Label labelAboutHomePage;
		private System.Windows.Forms.LinkLabel linkLabelHomePage;
		private System.Windows.Forms.Label labelAboutDevHomePage;
		private System.Windows.Forms.LinkLabel linkLabelDevHomePage;
		private System.Windows.Forms.Label labelAboutSupportMail;
		private System.Windows.Forms.LinkLabel linkLabelSupportMail;
		private System.Windows.Forms.PictureBox pictureBoxGallalia;
		private System.Windows.Forms.Label labelCopyrightLogo;
		private ES.Controls.ESButton buttonOK;
		private System.Windows.Forms.Label labelAboutVersion;
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutUsDialog));
			this.labelAboutProgId = new ES.Controls.ESLabel();
			this.labelIDKey = new System.Windows.Forms.Label();
			this.labelAboutRegistrationKey = new System.Windows.Forms.Label();
			this.labelRegisterKey = new System.Windows.Forms.Label();
			this.labelDistributor = new System.Windows.Forms.Label();
			this.pictureBoxDistrib = new System.Windows.Forms.PictureBox();
			this.labelAboutHomePage = new System.Windows.Forms.Label();
			this.linkLabelHomePage = new System.Windows.Forms.LinkLabel();
			this.labelAboutDevHomePage = new System.Windows.Forms.Label();
			this.linkLabelDevHomePage = new System.Windows.Forms.LinkLabel();
			this.labelAboutSupportMail = new System.Windows.Forms.Label();
			this.linkLabelSupportMail = new System.Windows.Forms.LinkLabel();
			this.pictureBoxGallalia = new System.Windows.Forms.PictureBox();
			this.labelCopyrightLogo = new System.Windows.Forms.Label();
			this.buttonOK = new ES.Controls.ESButton();
			this.labelAboutVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDistrib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGallalia)).BeginInit();
			this.SuspendLayout();
			// 
			// labelAboutProgId
			// 
			this.labelAboutProgId.BackColor = System.Drawing.Color.Transparent;
			this.labelAboutProgId.Location = new System.Drawing.Point(7, 67);
			this.labelAboutProgId.Name = "labelAboutProgId";
			this.labelAboutProgId.Size = new System.Drawing.Size(344, 23);
			this.labelAboutProgId.TabIndex = 0;
			this.labelAboutProgId.Text = "Application ID:";
			this.labelAboutProgId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelIDKey
			// 
			this.labelIDKey.BackColor = System.Drawing.Color.Transparent;
			this.labelIDKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelIDKey.Location = new System.Drawing.Point(10, 88);
			this.labelIDKey.Name = "labelIDKey";
			this.labelIDKey.Size = new System.Drawing.Size(344, 23);
			this.labelIDKey.TabIndex = 17;
			this.labelIDKey.Text = "YUT67JK98HG65";
			this.labelIDKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAboutRegistrationKey
			// 
			this.labelAboutRegistrationKey.BackColor = System.Drawing.Color.Transparent;
			this.labelAboutRegistrationKey.Location = new System.Drawing.Point(6, 111);
			this.labelAboutRegistrationKey.Name = "labelAboutRegistrationKey";
			this.labelAboutRegistrationKey.Size = new System.Drawing.Size(344, 23);
			this.labelAboutRegistrationKey.TabIndex = 18;
			this.labelAboutRegistrationKey.Text = "Registration Key:";
			this.labelAboutRegistrationKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelRegisterKey
			// 
			this.labelRegisterKey.BackColor = System.Drawing.Color.Transparent;
			this.labelRegisterKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelRegisterKey.Location = new System.Drawing.Point(5, 134);
			this.labelRegisterKey.Name = "labelRegisterKey";
			this.labelRegisterKey.Size = new System.Drawing.Size(344, 23);
			this.labelRegisterKey.TabIndex = 19;
			this.labelRegisterKey.Text = "Unregistred";
			this.labelRegisterKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelDistributor
			// 
			this.labelDistributor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelDistributor.BackColor = System.Drawing.Color.Transparent;
			this.labelDistributor.Location = new System.Drawing.Point(12, 192);
			this.labelDistributor.Name = "labelDistributor";
			this.labelDistributor.Size = new System.Drawing.Size(338, 23);
			this.labelDistributor.TabIndex = 20;
			this.labelDistributor.Text = "Distributor";
			this.labelDistributor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBoxDistrib
			// 
			this.pictureBoxDistrib.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxDistrib.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxDistrib.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxDistrib.Location = new System.Drawing.Point(97, 218);
			this.pictureBoxDistrib.Name = "pictureBoxDistrib";
			this.pictureBoxDistrib.Size = new System.Drawing.Size(175, 37);
			this.pictureBoxDistrib.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxDistrib.TabIndex = 21;
			this.pictureBoxDistrib.TabStop = false;
			this.pictureBoxDistrib.Click += new System.EventHandler(this.OnClickDistributor);
			// 
			// labelAboutHomePage
			// 
			this.labelAboutHomePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAboutHomePage.BackColor = System.Drawing.Color.Transparent;
			this.labelAboutHomePage.Location = new System.Drawing.Point(23, 262);
			this.labelAboutHomePage.Name = "labelAboutHomePage";
			this.labelAboutHomePage.Size = new System.Drawing.Size(167, 23);
			this.labelAboutHomePage.TabIndex = 22;
			this.labelAboutHomePage.Text = "Home Page:";
			this.labelAboutHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabelHomePage
			// 
			this.linkLabelHomePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelHomePage.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelHomePage.Location = new System.Drawing.Point(198, 262);
			this.linkLabelHomePage.Name = "linkLabelHomePage";
			this.linkLabelHomePage.Size = new System.Drawing.Size(163, 23);
			this.linkLabelHomePage.TabIndex = 23;
			this.linkLabelHomePage.TabStop = true;
			this.linkLabelHomePage.Text = "http://product-home.example";
			this.linkLabelHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelHomePage.Click += new System.EventHandler(this.OnClickProductHomePage);
			// 
			// labelAboutDevHomePage
			// 
			this.labelAboutDevHomePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAboutDevHomePage.BackColor = System.Drawing.Color.Transparent;
			this.labelAboutDevHomePage.Location = new System.Drawing.Point(5, 285);
			this.labelAboutDevHomePage.Name = "labelAboutDevHomePage";
			this.labelAboutDevHomePage.Size = new System.Drawing.Size(182, 23);
			this.labelAboutDevHomePage.TabIndex = 24;
			this.labelAboutDevHomePage.Text = "Домашняя страница разработчика:";
			this.labelAboutDevHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabelDevHomePage
			// 
			this.linkLabelDevHomePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelDevHomePage.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelDevHomePage.Location = new System.Drawing.Point(196, 285);
			this.linkLabelDevHomePage.Name = "linkLabelDevHomePage";
			this.linkLabelDevHomePage.Size = new System.Drawing.Size(165, 23);
			this.linkLabelDevHomePage.TabIndex = 25;
			this.linkLabelDevHomePage.TabStop = true;
			this.linkLabelDevHomePage.Text = "http://www.vendor.example";
			this.linkLabelDevHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelDevHomePage.Click += new System.EventHandler(this.OnClickDeveloperHomePage);
			// 
			// labelAboutSupportMail
			// 
			this.labelAboutSupportMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAboutSupportMail.BackColor = System.Drawing.Color.Transparent;
			this.labelAboutSupportMail.Location = new System.Drawing.Point(23, 308);
			this.labelAboutSupportMail.Name = "labelAboutSupportMail";
			this.labelAboutSupportMail.Size = new System.Drawing.Size(167, 23);
			this.labelAboutSupportMail.TabIndex = 26;
			this.labelAboutSupportMail.Text = "Support email:";
			this.labelAboutSupportMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabelSupportMail
			// 
			this.linkLabelSupportMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelSupportMail.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelSupportMail.Location = new System.Drawing.Point(198, 308);
			this.linkLabelSupportMail.Name = "linkLabelSupportMail";
			this.linkLabelSupportMail.Size = new System.Drawing.Size(163, 23);
			this.linkLabelSupportMail.TabIndex = 27;
			this.linkLabelSupportMail.TabStop = true;
			this.linkLabelSupportMail.Text = "support@vendor.example";
			this.linkLabelSupportMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelSupportMail.Click += new System.EventHandler(this.OnClickEmailUs);
			// 
			// pictureBoxGallalia
			// 
			this.pictureBoxGallalia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxGallalia.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxGallalia.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGallalia.Image")));
			this.pictureBoxGallalia.Location = new System.Drawing.Point(97, 334);
			this.pictureBoxGallalia.Name = "pictureBoxGallalia";
			this.pictureBoxGallalia.Size = new System.Drawing.Size(175, 37);
			this.pictureBoxGallalia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxGallalia.TabIndex = 28;
			this.pictureBoxGallalia.TabStop = false;
			// 
			// labelCopyrightLogo
			// 
			this.labelCopyrightLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelCopyrightLogo.BackColor = System.Drawing.Color.Transparent;
			this.labelCopyrightLogo.Location = new System.Drawing.Point(12, 374);
			this.labelCopyrightLogo.Name = "labelCopyrightLogo";
			this.labelCopyrightLogo.Size = new System.Drawing.Size(338, 23);
			this.labelCopyrightLogo.TabIndex = 29;
			this.labelCopyrightLogo.Text = "© 2011 Example Vendor.  All rights reserved.";
			this.labelCopyrightLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(147, 400);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(69, 23);
			this.buttonOK.TabIndex = 30;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// labelAboutVersion
			// 
			this.labelAboutVersion.AutoSize = true;
			this.labelAboutVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelAboutVersion.Location = new System.Drawing.Point(299, 62);
			this.labelAboutVersion.Name = "labelAboutVersion";
			this.labelAboutVersion.Size = new System.Drawing.Size(56, 13);
			this.labelAboutVersion.TabIndex = 31;
			this.labelAboutVersion.Text = "Ver. 2.0.0";
			// 
			// AboutUsDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(362, 435);
			this.Controls.Add(this.labelAboutVersion);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelCopyrightLogo);
			this.Controls.Add(this.pictureBoxGallalia);
			this.Controls.Add(this.linkLabelSupportMail);
			this.Controls.Add(this.labelAboutSupportMail);
			this.Controls.Add(this.linkLabelDevHomePage);
			this.Controls.Add(this.labelAboutDevHomePage);
			this.Controls.Add(this.linkLabelHomePage);
			this.Controls.Add(this.labelAboutHomePage);
			this.Controls.Add(this.pictureBoxDistrib);
			this.Controls.Add(this.labelDistributor);
			this.Controls.Add(this.labelRegisterKey);
			this.Controls.Add(this.labelAboutRegistrationKey);
			this.Controls.Add(this.labelIDKey);
			this.Controls.Add(this.labelAboutProgId);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutUsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Submit RSS";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDistrib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGallalia)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
