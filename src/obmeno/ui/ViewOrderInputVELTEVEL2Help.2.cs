/*
 * Shows the order-input shortcut keys in a view that is closed with OK. setShortcutKeys copies six
 * keys into key-edit controls and two more as plain text. The two text boxes and uiTextBox9 turn
 * highlighted while focused. The fields are protected so that a subclass can move or extend the
 * layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.control;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputVELTEVEL2Help.
	/// </summary>
	public class ViewOrderInputVELTEVEL2Help : UIView
	{
		/// <summary>
		/// Holds the last keys passed to setShortcutKeys, which also reads them in the same call.
		/// </summary>
		protected OrderInputShortcutKeys shortcutKeys;
		protected UILabel uiLabel1;
		protected UILabel uiLabel2;
		protected UILabel uiLabel3;
		protected UILabel uiLabel4;
		protected UILabel uiLabel5;
		protected UIShortcutKeyEdit keyBuy;
		protected UIShortcutKeyEdit keySell;
		protected UIShortcutKeyEdit keyCancelOrder;
		protected UIShortcutKeyEdit keyUpdateOrder;
		protected UIShortcutKeyEdit keyEnquireOrder;
		protected UIButton btnOK;
		protected UITextBox txtKeyClientPortfolio;
		protected UITextBox txtKeyActiveClientList;
		/// <summary>
		/// Gets the focus highlight but no text from setShortcutKeys.
		/// </summary>
		protected UITextBox uiTextBox9;
		protected UILabel uiLabel26;
		protected UILabel uiLabel25;
		protected UILabel uiLabel24;
		protected UIShortcutKeyEdit keyClearScreen;
		protected UILabel uiLabel6;
		protected UICheckBox cbShowMyOrdersOnly;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ViewOrderInputVELTEVEL2Help()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// a_keys must not be null, because it is stored and read at once. The six key edits and
		/// two text boxes are filled from it.
		/// </summary>
		public void setShortcutKeys(OrderInputShortcutKeys a_keys)
		{
			this.shortcutKeys = a_keys;

			this.keyBuy.setKey(this.shortcutKeys.OrderNew);
			this.keySell.setKey(this.shortcutKeys.OrderNewSell);
			this.keyCancelOrder.setKey(this.shortcutKeys.OrderCancel);
			this.keyUpdateOrder.setKey(this.shortcutKeys.OrderUpdate);
			this.keyEnquireOrder.setKey(this.shortcutKeys.OrderEnquire);
			this.keyClearScreen.setKey(this.shortcutKeys.ClearScreen);

			// These two keys are shown as text through ToString rather than in key edits.
			this.txtKeyClientPortfolio.Text = this.shortcutKeys.ClientPortfolio.ToString();
			this.txtKeyActiveClientList.Text = this.shortcutKeys.ActiveClientList.ToString();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.keyBuy = new lib.ui.control.UIShortcutKeyEdit();
			this.keySell = new lib.ui.control.UIShortcutKeyEdit();
			this.keyCancelOrder = new lib.ui.control.UIShortcutKeyEdit();
			this.keyUpdateOrder = new lib.ui.control.UIShortcutKeyEdit();
			this.keyEnquireOrder = new lib.ui.control.UIShortcutKeyEdit();
			this.btnOK = new lib.ui.control.UIButton();
			this.txtKeyClientPortfolio = new lib.ui.control.UITextBox();
			this.txtKeyActiveClientList = new lib.ui.control.UITextBox();
			this.uiTextBox9 = new lib.ui.control.UITextBox();
			this.uiLabel26 = new lib.ui.control.UILabel();
			this.uiLabel25 = new lib.ui.control.UILabel();
			this.uiLabel24 = new lib.ui.control.UILabel();
			this.keyClearScreen = new lib.ui.control.UIShortcutKeyEdit();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.cbShowMyOrdersOnly = new lib.ui.control.UICheckBox();
			this.SuspendLayout();
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(48, 40);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(176, 16);
			this.uiLabel1.Text = "Buy :";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(48, 80);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(176, 16);
			this.uiLabel2.Text = "Sell :";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(48, 160);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(176, 16);
			this.uiLabel3.Text = "Cancel Order :";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(48, 200);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(208, 16);
			this.uiLabel4.Text = "Update Order :";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(48, 240);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(184, 24);
			this.uiLabel5.Text = "Enquire Order :";
			// 
			// keyBuy
			// 
			this.keyBuy.Location = new System.Drawing.Point(232, 112);
			this.keyBuy.Name = "keyBuy";
			this.keyBuy.Size = new System.Drawing.Size(200, 24);
			// 
			// keySell
			// 
			this.keySell.Location = new System.Drawing.Point(232, 152);
			this.keySell.Name = "keySell";
			this.keySell.Size = new System.Drawing.Size(200, 24);
			// 
			// keyCancelOrder
			// 
			this.keyCancelOrder.Location = new System.Drawing.Point(232, 232);
			this.keyCancelOrder.Name = "keyCancelOrder";
			this.keyCancelOrder.Size = new System.Drawing.Size(200, 24);
			// 
			// keyUpdateOrder
			// 
			this.keyUpdateOrder.Location = new System.Drawing.Point(232, 272);
			this.keyUpdateOrder.Name = "keyUpdateOrder";
			this.keyUpdateOrder.Size = new System.Drawing.Size(200, 24);
			// 
			// keyEnquireOrder
			// 
			this.keyEnquireOrder.Location = new System.Drawing.Point(232, 312);
			this.keyEnquireOrder.Name = "keyEnquireOrder";
			this.keyEnquireOrder.Size = new System.Drawing.Size(200, 24);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(472, 500);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtKeyClientPortfolio
			// 
			this.txtKeyClientPortfolio.BackColor = System.Drawing.SystemColors.Window;
			this.txtKeyClientPortfolio.ForeColor = System.Drawing.Color.Blue;
			this.txtKeyClientPortfolio.Location = new System.Drawing.Point(232, 360);
			this.txtKeyClientPortfolio.Name = "txtKeyClientPortfolio";
			this.txtKeyClientPortfolio.Size = new System.Drawing.Size(200, 21);
			this.txtKeyClientPortfolio.TabIndex = 18;
			this.txtKeyClientPortfolio.Text = "";
			this.txtKeyClientPortfolio.Enter += new System.EventHandler(this.keyEdit_Enter);
			this.txtKeyClientPortfolio.Leave += new System.EventHandler(this.keyEdit_Leave);
			// 
			// txtKeyActiveClientList
			// 
			this.txtKeyActiveClientList.BackColor = System.Drawing.SystemColors.Window;
			this.txtKeyActiveClientList.ForeColor = System.Drawing.Color.Blue;
			this.txtKeyActiveClientList.Location = new System.Drawing.Point(232, 400);
			this.txtKeyActiveClientList.Name = "txtKeyActiveClientList";
			this.txtKeyActiveClientList.Size = new System.Drawing.Size(200, 21);
			this.txtKeyActiveClientList.TabIndex = 19;
			this.txtKeyActiveClientList.Text = "";
			this.txtKeyActiveClientList.Enter += new System.EventHandler(this.keyEdit_Enter);
			this.txtKeyActiveClientList.Leave += new System.EventHandler(this.keyEdit_Leave);
			// 
			// uiTextBox9
			// 
			this.uiTextBox9.BackColor = System.Drawing.SystemColors.Window;
			this.uiTextBox9.ForeColor = System.Drawing.Color.Blue;
			this.uiTextBox9.Location = new System.Drawing.Point(232, 440);
			this.uiTextBox9.Name = "uiTextBox9";
			this.uiTextBox9.Size = new System.Drawing.Size(200, 21);
			this.uiTextBox9.TabIndex = 20;
			this.uiTextBox9.Text = "";
			this.uiTextBox9.Enter += new System.EventHandler(this.keyEdit_Enter);
			this.uiTextBox9.Leave += new System.EventHandler(this.keyEdit_Leave);
			// 
			// uiLabel26
			// 
			this.uiLabel26.Location = new System.Drawing.Point(48, 440);
			this.uiLabel26.Name = "uiLabel26";
			this.uiLabel26.Size = new System.Drawing.Size(176, 24);
			this.uiLabel26.Text = "Open Portfolio Management :";
			// 
			// uiLabel25
			// 
			this.uiLabel25.Location = new System.Drawing.Point(48, 360);
			this.uiLabel25.Name = "uiLabel25";
			this.uiLabel25.Size = new System.Drawing.Size(176, 24);
			this.uiLabel25.Text = "Open Portfolio Manager :";
			// 
			// uiLabel24
			// 
			this.uiLabel24.Location = new System.Drawing.Point(48, 400);
			this.uiLabel24.Name = "uiLabel24";
			this.uiLabel24.Size = new System.Drawing.Size(176, 24);
			this.uiLabel24.Text = "Open Active A/C List :";
			// 
			// keyClearScreen
			// 
			this.keyClearScreen.Location = new System.Drawing.Point(232, 192);
			this.keyClearScreen.Name = "keyClearScreen";
			this.keyClearScreen.Size = new System.Drawing.Size(200, 24);
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(48, 120);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(176, 8);
			this.uiLabel6.Text = "Clear Order Screen :";
			// 
			// cbShowMyOrdersOnly
			// 
			this.cbShowMyOrdersOnly.CheckBoxAlignment = lib.ui.control.UICheckBoxAlignment.Left;
			this.cbShowMyOrdersOnly.Location = new System.Drawing.Point(248, 480);
			this.cbShowMyOrdersOnly.Name = "cbShowMyOrdersOnly";
			this.cbShowMyOrdersOnly.Size = new System.Drawing.Size(40, 16);
			this.cbShowMyOrdersOnly.TabIndex = 19;
			// 
			// ViewOrderInputVELTEVEL2Help
			// 
			this.Controls.Add(this.cbShowMyOrdersOnly);
			this.Controls.Add(this.uiLabel6);
			this.Controls.Add(this.uiTextBox9);
			this.Controls.Add(this.txtKeyActiveClientList);
			this.Controls.Add(this.txtKeyClientPortfolio);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.keyEnquireOrder);
			this.Controls.Add(this.keyUpdateOrder);
			this.Controls.Add(this.keyCancelOrder);
			this.Controls.Add(this.keyClearScreen);
			this.Controls.Add(this.keySell);
			this.Controls.Add(this.keyBuy);
			this.Controls.Add(this.uiLabel25);
			this.Controls.Add(this.uiLabel26);
			this.Controls.Add(this.uiLabel24);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiLabel4);
			this.Controls.Add(this.uiLabel5);
			this.Size = new System.Drawing.Size(560, 544);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only clears the inherited canceled flag.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.canceled = false;
		}

		/// <summary>
		/// The key box being read is highlighted while it has the focus.
		/// </summary>
		private void keyEdit_Enter(object sender, EventArgs e)
		{
			((Control)sender).BackColor = SystemColors.Info;
		}

		/// <summary>
		/// Restores the same Window colour the designer gives these boxes, undoing keyEdit_Enter.
		/// </summary>
		private void keyEdit_Leave(object sender, EventArgs e)
		{
			((Control)sender).BackColor = SystemColors.Window;
		}

		#region properties

		/// <summary>
		/// Wraps cbShowMyOrdersOnly, so the value read back is whatever the box shows.
		/// </summary>
		public bool showOwnOrderOnly
		{
			set { this.cbShowMyOrdersOnly.Checked = value; }
			get { return this.cbShowMyOrdersOnly.Checked; }
		}

		#endregion
	}
}
