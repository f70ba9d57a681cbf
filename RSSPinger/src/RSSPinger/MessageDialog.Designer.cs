namespace RSSPinger {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MessageDialog : Form {
        private List<Button> m_ButtonList;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonNo;
        private System.Windows.Forms.Button buttonYes;
        private IContainer components;
        private ImageList imageList;
        private Label label;
        private PictureBox pictureBox;


        public static DialogResult Show(string message, EMessageType messageType, EMessageImage messageImage, IWin32Window owner) {
            MessageDialog form = new MessageDialog(message, messageType, messageImage);
            try {
                return form.ShowDialog(owner);
            }
            finally {
                if (form != null) {
                    form.Dispose();
                }
            }
        }

        public static DialogResult Show(string message, EMessageType messageType, EMessageImage messageImage) {
            MessageDialog form = new MessageDialog(message, messageType, messageImage);
            try {
                return form.ShowDialog();
            }
            finally {
                if (form != null) {
                    form.Dispose();
                }
            }
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonYes = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).BeginInit();
            base.SuspendLayout();
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(0x111, 0xb3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(0x40, 0x17);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.OnClickCancel);
            this.buttonNo.DialogResult = DialogResult.No;
            this.buttonNo.Location = new System.Drawing.Point(0xcb, 0xb3);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(0x40, 0x17);
            this.buttonNo.TabIndex = 0;
            this.buttonNo.Text = "No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Visible = false;
            this.buttonNo.Click += new System.EventHandler(this.OnClickNo);
            this.buttonYes.DialogResult = DialogResult.Yes;
            this.buttonYes.Location = new System.Drawing.Point(0x85, 0xb3);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(0x40, 0x17);
            this.buttonYes.TabIndex = 0;
            this.buttonYes.Text = "Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Visible = false;
            this.buttonYes.Click += new System.EventHandler(this.OnClickYes);
            this.pictureBox.BackColor = Color.Transparent;
            this.pictureBox.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox.Location = new System.Drawing.Point(12, 0x44);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(100, 100);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.label.BackColor = Color.Transparent;
            this.label.Location = new System.Drawing.Point(0x86, 0x48);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(0xcf, 0x5c);
            this.label.TabIndex = 2;
            this.label.Text = "Information";
            this.label.TextAlign = ContentAlignment.MiddleCenter;
            this.imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "1295962874_3.png");
            this.imageList.Images.SetKeyName(1, "Warning-64.png");
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new System.Drawing.Size(0x15d, 0xd6);
            base.Controls.Add(this.label);
            base.Controls.Add(this.pictureBox);
            base.Controls.Add(this.buttonYes);
            base.Controls.Add(this.buttonNo);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MessageDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Submit RSS";
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).EndInit();
            base.ResumeLayout(false);
        }

        private void OnClickCancel(object sender, EventArgs e) {
        }

        private void OnClickNo(object sender, EventArgs e) {
            base.DialogResult = DialogResult.No;
        }

        private void OnClickYes(object sender, EventArgs e) {
            if (this.buttonYes.Name == "buttonOk") {
                base.DialogResult = DialogResult.OK;
            }
            else {
                base.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        ///   Eliminar todos los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing"> true si los recursos administrados se deben eliminar; false en caso contrario, false. </param>
        protected override void Dispose(bool disposing) {
            if (!disposing) {
                base.Dispose(false);
                return;
            }
            try {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(true);
            }
        }
    }
}
