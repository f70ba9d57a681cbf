using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace RSSPinger
{
	public partial class LogoBunnerDialog : Form
	{
		private System.Windows.Forms.Label labelCopyrightLogo;
		private System.Windows.Forms.PictureBox pictureBoxGallalia;
		private System.Windows.Forms.PictureBox pictureBoxDistrib;
		private System.Windows.Forms.Label labelDistributor;
		private System.Windows.Forms.Label labelVersionLabel;
		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoBunnerDialog));
			this.labelCopyrightLogo = new System.Windows.Forms.Label();
			this.pictureBoxGallalia = new System.Windows.Forms.PictureBox();
			this.pictureBoxDistrib = new System.Windows.Forms.PictureBox();
			this.labelDistributor = new System.Windows.Forms.Label();
			this.labelVersionLabel = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGallalia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDistrib)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCopyrightLogo
			// 
			this.labelCopyrightLogo.BackColor = System.Drawing.Color.Transparent;
			this.labelCopyrightLogo.Location = new System.Drawing.Point(12, 224);
			this.labelCopyrightLogo.Name = "labelCopyrightLogo";
			this.labelCopyrightLogo.Size = new System.Drawing.Size(456, 23);
			this.labelCopyrightLogo.TabIndex = 2;
			this.labelCopyrightLogo.Text = "© 2009 Example Vendor.  All rights reserved.";
			this.labelCopyrightLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBoxGallalia
			// 
			this.pictureBoxGallalia.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxGallalia.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGallalia.Image")));
			this.pictureBoxGallalia.Location = new System.Drawing.Point(30, 180);
			this.pictureBoxGallalia.Name = "pictureBoxGallalia";
			this.pictureBoxGallalia.Size = new System.Drawing.Size(175, 37);
			this.pictureBoxGallalia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxGallalia.TabIndex = 4;
			this.pictureBoxGallalia.TabStop = false;
			this.pictureBoxGallalia.Click += new System.EventHandler(this.OnClickDrasaLin);
			// 
			// pictureBoxDistrib
			// 
			this.pictureBoxDistrib.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxDistrib.Location = new System.Drawing.Point(274, 180);
			this.pictureBoxDistrib.Name = "pictureBoxDistrib";
			this.pictureBoxDistrib.Size = new System.Drawing.Size(175, 37);
			this.pictureBoxDistrib.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxDistrib.TabIndex = 5;
			this.pictureBoxDistrib.TabStop = false;
			this.pictureBoxDistrib.Click += new System.EventHandler(this.OnClickDistributor);
			// 
			// labelDistributor
			// 
			this.labelDistributor.AutoSize = true;
			this.labelDistributor.BackColor = System.Drawing.Color.Transparent;
			this.labelDistributor.Location = new System.Drawing.Point(271, 164);
			this.labelDistributor.Name = "labelDistributor";
			this.labelDistributor.Size = new System.Drawing.Size(57, 13);
			this.labelDistributor.TabIndex = 6;
			this.labelDistributor.Text = "Distributor";
			// 
			// labelVersionLabel
			// 
			this.labelVersionLabel.AutoSize = true;
			this.labelVersionLabel.BackColor = System.Drawing.Color.Transparent;
			this.labelVersionLabel.Location = new System.Drawing.Point(418, 97);
			this.labelVersionLabel.Name = "labelVersionLabel";
			this.labelVersionLabel.Size = new System.Drawing.Size(56, 13);
			this.labelVersionLabel.TabIndex = 7;
			this.labelVersionLabel.Text = "Ver. 1.0.0";
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 4000;
			this.timer.Tick += new System.EventHandler(this.OnTimerTick);
			// 
			// LogoBunnerDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(480, 256);
			this.ControlBox = false;
			this.Controls.Add(this.labelVersionLabel);
			this.Controls.Add(this.labelDistributor);
			this.Controls.Add(this.pictureBoxDistrib);
			this.Controls.Add(this.pictureBoxGallalia);
			this.Controls.Add(this.labelCopyrightLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "LogoBunnerDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGallalia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDistrib)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
