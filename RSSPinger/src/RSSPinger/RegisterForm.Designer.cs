namespace RSSPinger {
    using ES.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class RegisterForm : Form {
        private ESButton buttonCancel;
        private ESButton buttonRegister;
        private ESButton buttonBuyNow;
        private ESGroupBox groupBoxRegistration;
        private ESTextBox textBoxKey;
        private ESLabel labelRegistrationInfo;
        private Container components = null;

        public RegisterForm() {
            bool itemIsCreated = false;
            try {
                this.InitializeComponent();
                BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
                itemIsCreated = true;
            }
            finally {
                if (!itemIsCreated) {
                    base.Dispose(true);
                }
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

        private static RegisterForm m_This;
        public static RegisterForm This {
            get {
                return m_This;
            }
        }

        public static void ShowForm(IWin32Window owner) {
            if (m_This == null) {
                m_This = new RegisterForm();
            }
            if (m_This.ShowDialog() == DialogResult.OK) {
                MessageDialog.Show(BELVOVEX.NET.LangDic.GetText("msg_RegisterComplate"), EMessageType.OK, EMessageImage.Worning, owner);
            }
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterForm));
            this.buttonCancel = new ESButton();
            this.buttonRegister = new ESButton();
            this.buttonBuyNow = new ESButton();
            this.groupBoxRegistration = new ESGroupBox();
            this.textBoxKey = new ESTextBox();
            this.labelRegistrationInfo = new ESLabel();
            this.groupBoxRegistration.SuspendLayout();
            base.SuspendLayout();
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(0x199, 0xa2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonRegister.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonRegister.Location = new Point(0x12e, 0xa2);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new Size(0x65, 0x17);
            this.buttonRegister.TabIndex = 1;
            this.buttonRegister.Text = "Register";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new EventHandler(this.OnClickRegister);
            this.buttonBuyNow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonBuyNow.Location = new Point(12, 0xa2);
            this.buttonBuyNow.Name = "buttonBuyNow";
            this.buttonBuyNow.Size = new Size(0xae, 0x17);
            this.buttonBuyNow.TabIndex = 2;
            this.buttonBuyNow.Text = "Buy Now";
            this.buttonBuyNow.UseVisualStyleBackColor = true;
            this.buttonBuyNow.Click += new EventHandler(this.OnClickBuyNow);
            this.groupBoxRegistration.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxRegistration.Controls.Add(this.textBoxKey);
            this.groupBoxRegistration.Location = new Point(12, 0x6d);
            this.groupBoxRegistration.Name = "groupBoxRegistration";
            this.groupBoxRegistration.Size = new Size(0x1d8, 0x2f);
            this.groupBoxRegistration.TabIndex = 0;
            this.groupBoxRegistration.TabStop = false;
            this.groupBoxRegistration.Text = "esGroupBox1";
            this.textBoxKey.ActivateCtrlA = true;
            this.textBoxKey.CharacterCasing = CharacterCasing.Upper;
            this.textBoxKey.FocusSelect = false;
            this.textBoxKey.Location = new Point(6, 0x13);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new Size(460, 20);
            this.textBoxKey.TabIndex = 0;
            this.textBoxKey.WaterText = "";
            this.textBoxKey.WaterTextForeColor = Color.Gray;
            this.textBoxKey.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.labelRegistrationInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelRegistrationInfo.Location = new Point(12, 14);
            this.labelRegistrationInfo.Name = "labelRegistrationInfo";
            this.labelRegistrationInfo.Size = new Size(0x1d8, 0x5c);
            this.labelRegistrationInfo.TabIndex = 2;
            this.labelRegistrationInfo.Text = resources.GetString("labelRegistrationInfo.Text");
            this.labelRegistrationInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.AcceptButton = this.buttonRegister;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            this.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x1f0, 0xc5);
            base.Controls.Add(this.labelRegistrationInfo);
            base.Controls.Add(this.groupBoxRegistration);
            base.Controls.Add(this.buttonBuyNow);
            base.Controls.Add(this.buttonRegister);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RegisterForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Submit RSS";
            this.groupBoxRegistration.ResumeLayout(false);
            this.groupBoxRegistration.PerformLayout();
            base.ResumeLayout(false);
        }

        private void OnClickRegister(object sender, EventArgs e) {
            string result;
            RegProcessForm process = null;
            result = null;
            process = new RegProcessForm(this.textBoxKey.Text);
            process.ShowDialog();

            result = "msg_UnknownError";
            switch (Protection.Result) {
            case 0:
                base.DialogResult = DialogResult.OK;
                return;

            case 1:
                result = "msg_WrongRegistrationKey";
                break;

            case 2:
                result = "msg_KeyIsUsedManyTimes";
                break;

            case 3:
                result = "msg_UnknownError";
                break;

            case 4:
                result = "msg_KeyIsAlreadyUsed";
                break;

            case 5:
                break;

            case 6:
                break;

            case 7:
                break;

            case 8:
                break;

            case 9:
                result = "msg_ConnectionFailed";
                break;

            default:
                break;
            }
            MessageDialog.Show(BELVOVEX.NET.LangDic.GetText(result), EMessageType.OK, EMessageImage.Worning);
        }
    }
}
