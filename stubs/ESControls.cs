// Stand-in for the maker's control library ES.Controls, which can't be had:
// the controls the forms use, each a plain Windows Forms control with the members the forms set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ES.Controls
{
	public class ESButton : Button { }

	public class ESCheckBox : CheckBox { }

	public class ESContextMenuStrip : ContextMenuStrip { }

	public class ESGroupBox : GroupBox { }

	public class ESLabel : Label { }

	public class ESListView : ListView { }

	public class ESTextBox : TextBox
	{
		// Shown in WaterTextForeColor and WatreTextFont while the box is empty and not focused
		private Label m_WaterLabel = new Label();

		public ESTextBox()
		{
			m_WaterLabel.AutoSize = true;
			m_WaterLabel.Location = new Point(1, 1);
			m_WaterLabel.Click += delegate { Focus(); };
			Controls.Add(m_WaterLabel);
		}

		// Ctrl+A selects all the text
		public bool ActivateCtrlA { get; set; }

		// Getting the focus selects all the text
		public bool FocusSelect { get; set; }

		public string WaterText
		{
			get { return m_WaterLabel.Text; }
			set { m_WaterLabel.Text = value; }
		}

		public Color WaterTextForeColor
		{
			get { return m_WaterLabel.ForeColor; }
			set { m_WaterLabel.ForeColor = value; }
		}

		public Font WatreTextFont
		{
			get { return m_WaterLabel.Font; }
			set { m_WaterLabel.Font = value; }
		}

		// Whether the text is a valid http(s) URL
		public bool ValidateUrl()
		{
			Uri uri;
			return Uri.TryCreate(Text, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ActivateCtrlA && e.KeyData == (Keys.Control | Keys.A))
			{
				SelectAll();
				e.SuppressKeyPress = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnEnter(EventArgs e)
		{
			if (FocusSelect)
			{
				SelectAll();
			}
			base.OnEnter(e);
			ShowWaterText();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			ShowWaterText();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			ShowWaterText();
		}

		private void ShowWaterText()
		{
			m_WaterLabel.Visible = Text.Length == 0 && !Focused;
		}
	}
}
