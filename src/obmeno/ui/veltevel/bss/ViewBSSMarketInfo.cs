/*
 * Fetches market information from a gateway and shows it as plain text. The gateway is the text of
 * the OG box, which sits outside the tabs, so it applies to both Retrieve buttons. Each click
 * builds a BSS request message with its own code and sends it synchronously through the BSS
 * controller taken from the server service repository. Each entry of a repeated list in the reply
 * then becomes one line of a read-only, non-wrapping box. The News tab holds no controls, and
 * nothing is kept between clicks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using obmeno.veltevel.ams;
using obmeno.info;
using obmeno.veltevel;
using obmeno.veltevel.bss;

namespace obmeno.ui.veltevel.bss
{
	/// <summary>
	/// Summary description for ViewBSSMarketInfo.
	/// </summary>
	public class ViewBSSMarketInfo : lib.ui.form.UIFunctionFormView
	{		
		private lib.ui.control.UITabControl uiTabControl1;
		private System.Windows.Forms.TabPage pagePage;
		private System.Windows.Forms.TabPage pageNews;
		private lib.ui.control.UINumericTextBox txtPageNo;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UIRichTextBox txtPage;
		private lib.ui.control.UILabel uiLabel8;
		/// <summary>
		/// Its text is sent with every request as the gateway to address; it lives on the view
		/// itself, not on a tab.
		/// </summary>
		private obmeno.ui.veltevel.control.ComboOG txtOG;
		private lib.ui.control.UIButton btnPageRetrieve;
		private System.Windows.Forms.TabPage pageActive;
		private lib.ui.control.UIButton btnMostActiveRetrieve;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UITextBox txtMarket;
		private lib.ui.control.UIRichTextBox txtByQty;
		private lib.ui.control.UIRichTextBox txtByTurnover;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel4;
		/// <summary>
		/// Stays null in the shown code, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ViewBSSMarketInfo()
		{
			// Builds every control and attaches the two Click handlers; without it the buttons do
			// nothing.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiTabControl1 = new lib.ui.control.UITabControl();
			this.pagePage = new System.Windows.Forms.TabPage();
			this.txtPage = new lib.ui.control.UIRichTextBox();
			this.btnPageRetrieve = new lib.ui.control.UIButton();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.txtPageNo = new lib.ui.control.UINumericTextBox();
			this.pageActive = new System.Windows.Forms.TabPage();
			this.txtMarket = new lib.ui.control.UITextBox();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.btnMostActiveRetrieve = new lib.ui.control.UIButton();
			this.pageNews = new System.Windows.Forms.TabPage();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.txtOG = new obmeno.ui.veltevel.control.ComboOG();
			this.txtByQty = new lib.ui.control.UIRichTextBox();
			this.txtByTurnover = new lib.ui.control.UIRichTextBox();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiTabControl1.SuspendLayout();
			this.pagePage.SuspendLayout();
			this.pageActive.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiTabControl1
			// 
			this.uiTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.pagePage,
																						 this.pageActive,
																						 this.pageNews});
			this.uiTabControl1.Location = new System.Drawing.Point(8, 36);
			this.uiTabControl1.Name = "uiTabControl1";
			this.uiTabControl1.SelectedIndex = 0;
			this.uiTabControl1.Size = new System.Drawing.Size(480, 248);
			this.uiTabControl1.TabIndex = 1;
			// 
			// pagePage
			// 
			this.pagePage.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtPage,
																				   this.btnPageRetrieve,
																				   this.uiLabel1,
																				   this.txtPageNo});
			this.pagePage.Location = new System.Drawing.Point(4, 22);
			this.pagePage.Name = "pagePage";
			this.pagePage.Size = new System.Drawing.Size(472, 222);
			this.pagePage.TabIndex = 0;
			this.pagePage.Text = "Page";
			// 
			// txtPage
			// 
			this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPage.Location = new System.Drawing.Point(8, 40);
			this.txtPage.Name = "txtPage";
			this.txtPage.ReadOnly = true;
			this.txtPage.Size = new System.Drawing.Size(456, 172);
			this.txtPage.TabIndex = 3;
			this.txtPage.Text = "";
			this.txtPage.WordWrap = false;
			// 
			// btnPageRetrieve
			// 
			this.btnPageRetrieve.imageSize = new System.Drawing.Size(24, 24);
			this.btnPageRetrieve.Location = new System.Drawing.Point(116, 12);
			this.btnPageRetrieve.Name = "btnPageRetrieve";
			this.btnPageRetrieve.Size = new System.Drawing.Size(68, 23);
			this.btnPageRetrieve.TabIndex = 2;
			this.btnPageRetrieve.Text = "Retrieve";
			this.btnPageRetrieve.Click += new System.EventHandler(this.btnPageRetrieve_Click);
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 12);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(56, 23);
			this.uiLabel1.TabIndex = 1;
			this.uiLabel1.Text = "Page No.";
			// 
			// txtPageNo
			// 
			this.txtPageNo.DecimalDigits = 0;
			this.txtPageNo.Location = new System.Drawing.Point(68, 12);
			this.txtPageNo.Name = "txtPageNo";
			this.txtPageNo.Size = new System.Drawing.Size(44, 20);
			this.txtPageNo.TabIndex = 0;
			this.txtPageNo.Text = "0";
			this.txtPageNo.Value = ((System.Decimal)(0));
			this.txtPageNo.WordWrap = false;
			// 
			// pageActive
			// 
			this.pageActive.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.uiLabel4,
																					this.uiLabel3,
																					this.txtByTurnover,
																					this.txtByQty,
																					this.txtMarket,
																					this.uiLabel2,
																					this.btnMostActiveRetrieve});
			this.pageActive.Location = new System.Drawing.Point(4, 22);
			this.pageActive.Name = "pageActive";
			this.pageActive.Size = new System.Drawing.Size(472, 222);
			this.pageActive.TabIndex = 2;
			this.pageActive.Text = "Most Active Securities";
			// 
			// txtMarket
			// 
			this.txtMarket.Location = new System.Drawing.Point(56, 8);
			this.txtMarket.Name = "txtMarket";
			this.txtMarket.Size = new System.Drawing.Size(60, 20);
			this.txtMarket.TabIndex = 6;
			this.txtMarket.Text = "";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(12, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(40, 23);
			this.uiLabel2.TabIndex = 5;
			this.uiLabel2.Text = "Market";
			// 
			// btnMostActiveRetrieve
			// 
			this.btnMostActiveRetrieve.imageSize = new System.Drawing.Size(24, 24);
			this.btnMostActiveRetrieve.Location = new System.Drawing.Point(120, 8);
			this.btnMostActiveRetrieve.Name = "btnMostActiveRetrieve";
			this.btnMostActiveRetrieve.Size = new System.Drawing.Size(68, 23);
			this.btnMostActiveRetrieve.TabIndex = 3;
			this.btnMostActiveRetrieve.Text = "Retrieve";
			this.btnMostActiveRetrieve.Click += new System.EventHandler(this.btnMostActiveRetrieve_Click);
			// 
			// pageNews
			// 
			this.pageNews.Location = new System.Drawing.Point(4, 22);
			this.pageNews.Name = "pageNews";
			this.pageNews.Size = new System.Drawing.Size(496, 222);
			this.pageNews.TabIndex = 1;
			this.pageNews.Text = "News";
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(8, 8);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(28, 23);
			this.uiLabel8.TabIndex = 68;
			this.uiLabel8.Text = "OG";
			// 
			// txtOG
			// 
			this.txtOG.Location = new System.Drawing.Point(40, 8);
			this.txtOG.Name = "txtOG";
			this.txtOG.Size = new System.Drawing.Size(124, 21);
			this.txtOG.TabIndex = 67;
			// 
			// txtByQty
			// 
			this.txtByQty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.txtByQty.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtByQty.Location = new System.Drawing.Point(8, 56);
			this.txtByQty.Name = "txtByQty";
			this.txtByQty.ReadOnly = true;
			this.txtByQty.Size = new System.Drawing.Size(80, 152);
			this.txtByQty.TabIndex = 7;
			this.txtByQty.Text = "";
			this.txtByQty.WordWrap = false;
			// 
			// txtByTurnover
			// 
			this.txtByTurnover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.txtByTurnover.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtByTurnover.Location = new System.Drawing.Point(96, 56);
			this.txtByTurnover.Name = "txtByTurnover";
			this.txtByTurnover.ReadOnly = true;
			this.txtByTurnover.Size = new System.Drawing.Size(80, 152);
			this.txtByTurnover.TabIndex = 8;
			this.txtByTurnover.Text = "";
			this.txtByTurnover.WordWrap = false;
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(12, 32);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(76, 23);
			this.uiLabel3.TabIndex = 9;
			this.uiLabel3.Text = "By Quantity";
			this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(100, 32);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(68, 23);
			this.uiLabel4.TabIndex = 10;
			this.uiLabel4.Text = "By Turnover";
			this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ViewBSSMarketInfo
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.uiLabel8,
																		  this.txtOG,
																		  this.uiTabControl1});
			this.Name = "ViewBSSMarketInfo";
			this.Size = new System.Drawing.Size(500, 296);
			this.uiTabControl1.ResumeLayout(false);
			this.pagePage.ResumeLayout(false);
			this.pageActive.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
				
		/// <summary>
		/// Requests one information page by number from the gateway chosen in the OG box, then
		/// shows each returned line on its own row in txtPage.
		/// </summary>
		private void btnPageRetrieve_Click(object sender, System.EventArgs e)
		{
			BSSMessage reqAMSMsg = new BSSMessage("9006");			
			// The page number is sent as a whole number in text form; the box allows no decimals,
			// so its value converts directly.
			reqAMSMsg.setTagValue("99205", lib.util.Library.toInt(txtPageNo.Value).ToString());
			// The controller is looked up again on each click rather than kept in a field.
			IBSSController _BSSController = (IBSSController)lib.service.ObjectRepository.getServerService(MTSServiceNames.BSSController);
			// The call blocks the UI thread until the gateway answers, so a slow gateway freezes
			// the screen.
			AMSMessage resAMSMsg = _BSSController.sendSyncBSSMessage(txtOG.Text, null, reqAMSMsg);
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
          	// Each entry of the returned list is one page line, appended in the order received.
          	foreach (AMSMessage item in resAMSMsg.getTagValueList("99580"))
			{
			    buf.Append(item.getTagValue("99120") + Environment.NewLine);
			}
			// Replaces the whole box, so the previous page is discarded.
			txtPage.Text = buf.ToString();
		}

		/// <summary>
		/// Lists the most active securities of the market typed in txtMarket, filling two columns:
		/// one ranked by quantity, one by turnover.
		/// </summary>
		private void btnMostActiveRetrieve_Click(object sender, System.EventArgs e)
		{
			BSSMessage reqAMSMsg = new BSSMessage("9013");			
			// The market code is passed exactly as typed, with no trimming or check for an empty
			// box.
			reqAMSMsg.setTagValue("99132", txtMarket.Text);
			IBSSController _BSSController = (IBSSController)lib.service.ObjectRepository.getServerService(MTSServiceNames.BSSController);
			// Same blocking call as the page retrieval, addressed by the same OG box.
			AMSMessage resAMSMsg = _BSSController.sendSyncBSSMessage(txtOG.Text, null, reqAMSMsg);
			System.Text.StringBuilder byQty = new System.Text.StringBuilder();
			
          	foreach (AMSMessage item in resAMSMsg.getTagValueList("99229"))
			{
			    byQty.Append(item.getTagValue("7035B") + Environment.NewLine);
			}
		
			System.Text.StringBuilder byTurnover = new System.Text.StringBuilder();			
          	// The turnover ranking is a separate list in the same reply, so the two columns can
          	// differ in length.
          	foreach (AMSMessage item in resAMSMsg.getTagValueList("99306"))
			{
              byTurnover.Append(item.getTagValue("6035B") + Environment.NewLine);
			}
			// Both boxes are filled only after both lists are read, so each holds just this
			// reply's rows.
			txtByQty.Text = byQty.ToString();
			txtByTurnover.Text = byTurnover.ToString();			
		}

	}
}
