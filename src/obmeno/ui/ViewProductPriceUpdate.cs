using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.events;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewProductPriceUpdate : ViewProduct
	{
		#region Windows Form Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#region	constructors

		#endregion
		#region event handlers

		/// <summary> Handles the after open dataset event of the UIDataSetControl control. </summary>
		/// <remarks caller="obmeno.ui.ViewControl"/>
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// The tag value is read elsewhere; its spelling must match that reader exactly.
			comboProductType.Tag = "DISBALE";
		}

		/// <summary> Changed Lookup value of the comboExchange control. </summary>
		/// <remarks caller="UI@Component auto generator"/>
		/// <param name="sender">			Source of the event. </param>
		/// <param name="e">				Lookup value changed event information. </param>
		private void comboExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
			// An empty exchange lets the user type or look up the exchange code and currency.
			if (comboExchange.TextString.Length == 0)
			{
				txtExchCode.TextBox.ReadOnly = false;
				cbExchCodeLookup.Enabled = true;
				txtCurrency.Enabled = cbCurrencyLookup.Enabled = E_Button.Enabled;
			}
			else
			{
				// A chosen exchange fixes the code to the combo text and locks lookup.
				txtExchCode.TextBox.ReadOnly	= true;
				txtExchCode.TextString			= comboExchange.TextString;
				cbExchCodeLookup.Enabled		= false;
				// Currency is locked because it now comes from the selected exchange row.
				txtCurrency.Enabled				= cbCurrencyLookup.Enabled = E_Button.Disabled;
				// Keeps the current currency when the exchange row has a null or empty ccy.
				txtCurrency.TextString			=(e.Selected["ccy"] != DBNull.Value && (string)e.Selected["ccy"] != "")?
				(string)e.Selected["ccy"] : txtCurrency.TextString;
			}
		}

		#endregion
	}
}

#pragma warning restore 1591
