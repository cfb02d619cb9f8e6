/*
 * A small index-bar form. Its layout puts a menu panel at the top-left corner and wires mouse,
 * Load and Paint events to the form's handlers. Both constructors, with or without the license
 * string, run LoadLayout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using lib.util;
using lib.data;
using lib.gui;
using lib.ui;
using lib.ui.menu;
using lib.ui.form;
using lib.ui.control;
using obmeno.pricefeed.Pelvodex;
using obmeno.common;
using obmeno.common.ui;

namespace obmeno.ui.mkdata
{
	//--------------------------------------------------------------------
	//obmeno.ui.mkdata.ViewMarketDataIndexBar
	//--------------------------------------------------------------------
	public partial class ViewMarketDataIndexBar : UIFunctionFormView
	{
		public class Setting
		{
			public Setting()
			{
			}
		}

		/// <summary>
		/// Set once in the type's static constructor, so every instance shares this handle value of
		/// -1.
		/// </summary>
		static ViewMarketDataIndexBar()
		{
			HWND_TOPMOST = new IntPtr(-1);
		}

		public ViewMarketDataIndexBar()
		{
			LoadLayout();
		}

		public ViewMarketDataIndexBar(string a_license)
		{
			LoadLayout();
		}

		private void LoadLayout()
		{
		}

		public override void initializeUI()
		{
		}

		private void ViewMarketDataIndexBar_Load(object sender, EventArgs e)
		{
		}

		public override void initializeUIForm()
		{
		}


		/// <summary>
		/// The form is placed by hand at (182, 280) with a 496 by 27 client area and stays off the
		/// taskbar. The menu panel's Hand cursor is replaced by Arrow later in this same method, so
		/// Arrow is the cursor that shows. The panel is 120 pixels tall, taller than the client
		/// area.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiMenu1 = new obmeno.common.ui.UIMenuPanel();
			this.SuspendLayout();
			this.uiMenu1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiMenu1.Location = new System.Drawing.Point(0, 0);
			this.uiMenu1.Name = "uiMenu1";
			this.uiMenu1.Size = new System.Drawing.Size(20, 120);
			this.uiMenu1.TabIndex = 1;
			this.uiMenu1.MouseLeave += new System.EventHandler(this.picMenu_MouseLeave);
			this.uiMenu1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMenu_MouseDown);
			this.uiMenu1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMenu_MouseUp);

			this.BackColor = System.Drawing.Color.Blue;
			this.ClientSize = new System.Drawing.Size(496, 27);
			this.Location = new System.Drawing.Point(182, 280);
			this.Name = "ViewMarketDataIndexBar";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "指標列";
			this.uiMenu1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.Load += new System.EventHandler(this.ViewMarketDataIndexBar_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
			this.Controls.Add(this.uiMenu1);

			this.ResumeLayout(false);
		}

		public void picMenu_MouseDown(object sender, MouseEventArgs e)
		{
		}

		public void picMenu_MouseUp(object sender, MouseEventArgs e)
		{
		}

		public void picMenu_MouseLeave(object sender, EventArgs e)
		{
		}

		public void EnableMove_Click(object sender, EventArgs e)
		{
		}

		public void LockPosition_Click(object sender, EventArgs e)
		{
		}

		private void Form_Paint
		(
			object sender, 
			PaintEventArgs e
		)
		{
		}

		public void AlwayOnTop_Click(object sender, EventArgs e)
		{
		}

		protected override CreateParams CreateParams
		{
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			get { return base.CreateParams; }
		}

		private void indexReceiver_MessageReceived
		(
		    object		a_sender,
		    MarketDataReceiverEventArgs a_e
		)
		{
		}

		private void indexReceiver_Disconnected(object a_sender, MarketDataReceiverEventArgs a_e)
		{
		}

		private void marketDataReceiver_Reconnected(object a_sender, MarketDataReceiverEventArgs a_e)
		{
		}

		private void debugOut(string l_msg)
		{
		}

		private void setText(UILabel a_label, string a_value, Color a_color)
		{
		}
        
		private void updateLabel(UILabel a_lbl, string a_value)
		{
		}
        
		private void updateLabel(UILabel a_lbl, Color a_color)
		{
		}

		public Color getUpDownColor(string a_compare)
		{
			return Color.Empty;
		}

		public string getUpDownSymbol(string a_compare)
		{
			return null;
		}

		public override void setMiscSettings(string a_setting)
		{
		}

		public override string getMiscSettings()
		{
			return null;
		}

		private void ApplyMiscSetting(Setting a_setting)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
