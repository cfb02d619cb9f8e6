using System;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;

namespace lib.ui.util
{
	/// <summary>
	/// A message with a line of text to type (a reason, a remark): messageText is shown, inputText is
	/// what was typed when it closes with OK.
	/// </summary>
	public class UIViewMessageBoxInput : UIView
	{
		#region fields
		private Label lblMessage;
		private TextBox txtInput;
		private FlowLayoutPanel m_buttons;
		private Button btnOK;
		private Button btnCancel;
		#endregion

		public UIViewMessageBoxInput()
		{
			lblMessage = new Label();
			lblMessage.Dock = DockStyle.Top;
			lblMessage.AutoSize = false;
			lblMessage.Height = 40;
			txtInput = new TextBox();
			txtInput.Dock = DockStyle.Top;
			btnOK = new Button();
			btnOK.Text = ClientInfo.msg("Btn.OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Click += delegate { closeWindow(DialogResult.OK); };
			btnCancel = new Button();
			btnCancel.Text = ClientInfo.msg("Btn.Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			m_buttons = new FlowLayoutPanel();
			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.AutoSize = true;
			m_buttons.FlowDirection = FlowDirection.RightToLeft;
			m_buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
			Controls.Add(txtInput);
			Controls.Add(lblMessage);
			Controls.Add(m_buttons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Size = new System.Drawing.Size(360, 130);
		}

		public string messageText
		{
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}

		public string inputText
		{
			get { return txtInput.Text; }
			set { txtInput.Text = value; }
		}
	}
}
