/*
 * Edits advanced order settings for one product: a product-setting code picker, a rapid-sell flag,
 * and display and minimum quantities. setValues loads these from a data row and divides the
 * quantities by a denominator, which it keeps in m_decimal_denom. saveValues multiplies by that
 * kept denominator when it writes back, so setValues must run first for the units to match.
 * initializeUI makes the code picker answer lookups from a product-setting table it fetches once.
 * setUpdateMode picks the editable fields from the sequence's active state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dapfor.Windows.Forms.COM;

using lib.client;
using lib.util;

namespace obmeno.ui
{
	public class ViewOrderInputAdvSetting : lib.ui.control.UIView
	{
		private System.ComponentModel.IContainer components;
		private lib.ui.control.UILayoutPanel m_mainLayout_Container;
		private lib.ui.control.UILayoutPanel m_mainLayout;
		private lib.ui.control.UIInfoCombo txtPSCode;
		private lib.ui.control.UIFlagCheckBox txtRapidSell;
		private lib.ui.control.UINumericTextBox txtDispSize;
		private lib.ui.control.UINumericTextBox txtMinSize;
		/// <summary>
		/// Read only by setUpdateMode, where its IsActive state decides which fields can be edited.
		/// </summary>
		private SequenceAddr SequenceAddr = new SequenceAddr();
		public ViewOrderInput host;
		public bool isFocusConditionalOrderInputWhenOpen;

		public ViewOrderInputAdvSetting()
		{
			this.InitializeComponent();

			this.SetForceToSave(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_mainLayout_Container = new lib.ui.control.UILayoutPanel();
			this.m_mainLayout = new lib.ui.control.UILayoutPanel();
			this.txtPSCode = new lib.ui.control.UIInfoCombo();
			this.txtRapidSell = new lib.ui.control.UIFlagCheckBox();
			this.txtDispSize = new lib.ui.control.UINumericTextBox();
			this.txtMinSize = new lib.ui.control.UINumericTextBox();
			this.txtRapidSell.Text = "Rapid Sell";
			this.m_mainLayout.AutoSize = true;
			this.m_mainLayout.Controls.Add(this.txtPSCode);
			this.m_mainLayout.Controls.Add(this.txtRapidSell);
			this.m_mainLayout.Controls.Add(this.txtDispSize);
			this.m_mainLayout.Controls.Add(this.txtMinSize);
			this.m_mainLayout_Container.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_mainLayout_Container.Controls.Add(this.m_mainLayout);
			this.Controls.Add(this.m_mainLayout_Container);
			this.Size = new System.Drawing.Size(240, 160);
		}

		private void btnOK_Click(Object sender, EventArgs e)
		{
			// OK and Cancel behave the same: each only calls hideView, and neither handler reads
			// or writes any field value.
			UOADViewManager.Instance.hideView();
		}

		private void btnCancel_Click(Object sender, EventArgs e)
		{
			UOADViewManager.Instance.hideView();
		}

		public override void initializeUI()
		{
			base.initializeUI ();


			// The outer container is initialized before the inner layout that sits inside it.
			this.m_mainLayout_Container.initializeDirectControls (this);
			this.m_mainLayout.initializeDirectControls (this);

			this.Name = UOADViewManager.VNAME_ORDER_INPUT_ADV_SETTING;



			// Fetched once here and captured by the lambda below, so every later lookup query
			// returns this same table instead of fetching again.
			var ps_db = InfoManager.Instance.getProductSetting (null);

			// Maps the lookup's keys to columns of the product-setting table; both the shown name
			// and the code come from PS_CODE.
			var profile = new Dictionary<string, string> ()
			{
				{ "INFO_SOURCE_NAME", "PS_CODE" },
				{ "INFO_SOURCE_CODE", "PS_CODE" },
				{ "TICK_COLUMN", "TICK" },
				{ "BIGDEAL_COLUMN", "BIG_DEAL_TICK" }
			};

			txtPSCode.QueryData += new lib.ui.events.LookupDataEventHandler ((a_sender, a_event_args) =>
			{
				a_event_args.Result = ps_db;
				a_event_args.IsDone = true;
			});

			txtPSCode.setInfo (profile);
		}

		/// <summary>
		/// Starts at 1, so a saveValues call before any setValues writes the quantities back
		/// unscaled.
		/// </summary>
		private decimal m_decimal_denom = 1;

		private void debugOut(Object a_msg, params Object [] a_param)
		{
			lib.util.Logs.logOut (this, a_msg, a_param);
		}

		public void setValues(System.Data.DataRow a_row, string a_ps_code, decimal a_decimal_denom = 1)
		{
			// Rows or product codes that are null or empty leave every field as it was.
			if (a_row == null || a_ps_code == "") { return; }

			// rapid sell no allow
			if (lib.appevent.EventCenter.Instance.getKrxMemberCode () == "NIS" && a_ps_code == "LOCAL_KR")
			{
				txtRapidSell.FlagValue = "F";
				txtRapidSell.ReadOnly = true;	// disable == NIS for these conditions
			}
			else
			{
				// Any other member or product shows the row's RAPID_SELL_YN, with F as the
				// fallback given to Conv.nvl. Editing is turned back on so an earlier NIS lock
				// does not carry over.
				txtRapidSell.FlagValue = Conv.nvl (a_row ["RAPID_SELL_YN"].ToString (), "F");
				txtRapidSell.ReadOnly = false;
			} 

			// Stored quantities are divided by the denominator, so a stored 1000 with denominator
			// 100 shows as 10. A zero denominator throws.
			txtDispSize.Value = Conv.decimalParse (Conv.nvl (Conv.getObjectValue (a_row ["QTY_DISCLOSURE"]), 0)) / a_decimal_denom;
			txtMinSize.Value = Conv.decimalParse (Conv.nvl (Conv.getObjectValue (a_row ["QTY_MINIMUM"]), 0)) / a_decimal_denom;
			// Stored only after both divisions succeed, so a zero denominator that throws leaves
			// the previous one in place.
			m_decimal_denom = a_decimal_denom;

			txtPSCode.SelectedValue = a_ps_code;
		}

		/// <summary>
		/// Values are written back multiplied by the denominator last given to setValues, so they
		/// come back in the stored unit.
		/// </summary>
		public void saveValues(System.Data.DataRow a_row)
		{
			// Worked example: a displayed 10 with a kept denominator of 100 writes 1000 back to
			// QTY_DISCLOSURE.
			a_row ["QTY_DISCLOSURE"] = Conv.getObjectValue((Conv.decimalParse (Conv.nvl (Conv.getObjectValue (txtDispSize.Value), 0)) * m_decimal_denom));
			a_row ["QTY_MINIMUM"] = Conv.getObjectValue((Conv.decimalParse (Conv.nvl (Conv.getObjectValue (txtMinSize.Value), 0)) * m_decimal_denom));
		}

		public void setUpdateMode()
		{
			// Product setting and the size fields are mutually exclusive. While the sequence is
			// active only the sizes can be edited.
			this.txtPSCode.Enabled = !this.SequenceAddr.IsActive;

			this.txtDispSize.Enabled = this.SequenceAddr.IsActive;
			this.txtMinSize.Enabled = this.SequenceAddr.IsActive;
		}

		private void ViewOrderInputAdvSetting_Load(Object sender, EventArgs e)
		{
		}
	}
}
