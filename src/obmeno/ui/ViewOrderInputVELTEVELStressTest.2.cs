/*
 * A variant of ViewOrderInputVELTEVEL that adds a "No. Of Orders" box and copies its value into
 * numOfOrders whenever the text changes. Entered values stay after saving, and sendOrderBefore
 * turns off price-warning and approval-warning checks on each order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using obmeno.info;
using obmeno.order;
using lib.info;
using lib.ui.control;
using lib.util;
using lib.data;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputVELTEVELStressTest.
	/// </summary>
	public class ViewOrderInputVELTEVELStressTest : obmeno.ui.ViewOrderInputVELTEVEL
	{
		private lib.ui.control.UILabel uiLabel8;
		private lib.ui.control.UINumericTextBox txtNum;
		private System.ComponentModel.Container components = null;

		public ViewOrderInputVELTEVELStressTest()
		{
			InitializeComponent();
	
			// With clearAfterSave off, the fields keep their values after a save, so the same
			// order can be sent again without re-entry.
			this.clearAfterSave = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.txtNum = new lib.ui.control.UINumericTextBox();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
				"GridEXLayoutData>";
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
				"GridEXLayoutData>";
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(4, 76);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(108, 23);
			this.uiLabel8.TabIndex = 21;
			this.uiLabel8.Text = "No. Of Orders";
			// 
			// txtNum
			// 
			this.txtNum.DecimalDigits = 0;
			this.txtNum.Location = new System.Drawing.Point(112, 76);
			this.txtNum.Name = "txtNum";
			this.txtNum.Size = new System.Drawing.Size(52, 22);
			this.txtNum.TabIndex = 22;
			this.txtNum.Text = "0";
			this.txtNum.Value = ((decimal)(0));
			this.txtNum.WordWrap = false;
			this.txtNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// ViewOrderInputVELTEVELStressTest
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblAdvSetting,
																		  this.picNotice,
																		  this.btnShortcut,
																		  this.btnClear,
																		  this.lblType,
																		  this.txtPrice,
																		  this.lblProduct,
																		  this.lblCacc,
																		  this.txtCacc,
																		  this.btnSave,
																		  this.lblQty,
																		  this.lblBS,
																		  this.txtBS,
																		  this.lblCaccName,
																		  this.lblPrice,
																		  this.lblProductName,
																		  this.lblAmt,
																		  this.txtOrderType,
																		  this.btnAdvSetting,
																		  this.txtQty,
																		  this.txtProduct,
																		  this.txtNum,
																		  this.uiLabel8});
			this.Name = "ViewOrderInputVELTEVELStressTest";
			this.Size = new System.Drawing.Size(544, 104);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		private void txtNum_TextChanged(object sender, System.EventArgs e)
		{
			// The numeric Value is read rather than Text. With DecimalDigits 0 the box holds whole
			// numbers, and it starts at 0.
			numOfOrders = lib.util.Library.toInt(txtNum.Value);
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Disable price warning and approval warning checking
			a_info.enablePriceWarningChecking = false;
			a_info.enableApprovalWarning = false;
		}
	}
}
