using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using lib.data;
using lib.util;
using lib.ui.appform;
using lib.ui.events;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewProductJapName : UIControlFormView
	{
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.createControls();
		}
		
		#endregion
		#region control events handlers
		
		/// <summary> Handles the before save event of the UIDataSetControl control. </summary>
		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			checkIfNull(txtCode, txtEngName);
		}
		#endregion
		#region private members

		/// <summary>	Output debug message. </summary>
		/// <param name="a_msg">	Message to log. </param>
		/// <param name="a_param">	List of format parameter. </param>
		protected void debugOut(object a_msg, params object [] a_param)
		{
#if DEBUG
			try
			{
				System.Diagnostics.StackFrame x_frame = new System.Diagnostics.StackFrame(1);
				System.Reflection.MethodBase x_method = x_frame.GetMethod();
				Trace.WriteLine(
					DateTime.Now.ToString("HH:mm:ss.fff") + ": " +
					(x_method == null ?	null : x_method.DeclaringType.Name+"::"+x_method.Name+" ") +
					((a_msg			 is string x_text) ? x_text.args(a_param) : a_msg != null ? a_msg.ToString() : "<null>"));
			}
			catch { /* Exception is ignored. */ }
#else
			// To ensure zero retail impact, this method should be empty in retail build.
#endif
	    }
		#endregion
		#region	protected overridden methods
		
		/// <summary> Handles the before key search event of the UIDataSetControl control. </summary>
		protected void datasetControl_DataSetKeySearchBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
			SqlParameterRow x_condition = new SqlParameterRow(datasetControl.Sql);
			x_condition.Set("code", txtCode.TextString);
			datasetControl.setDataSource("Search", x_condition);
		}
		/// <summary>	Validated Handler for text fields. </summary>
		/// <param name="sender">	Source of the event. </param>
		/// <param name="e">		Event information. </param>
		protected void txtCode_Validated(object sender, EventArgs e)
		{
			// set readonly after done.
			txtCode.TextBox.ReadOnly = txtCode.TextString.Length > 0;
		}

		/// <summary>	Executes the data set clear after action. </summary>
		/// <param name="sender">	Source of the event. </param>
		/// <param name="e">		Event information. </param>
		protected void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// set readonly after done.
			txtCode.TextBox.ReadOnly = txtCode.TextString.Length > 0;
		}
		#endregion

		/// <summary> Handles the validated event of the comboExchange control. </summary>
		protected void comboExchange_Validated(object sender, EventArgs e)
		{
			comboExchange_ValueChanged(sender, e);
		}

		/// <summary> Handles the value changed event of the comboExchange control. </summary>
		protected void comboExchange_ValueChanged(object sender, EventArgs e)
		{
			if (comboExchange.TextString.Length == 0)
			{
				txtExchCode.TextBox.ReadOnly = false;
				cbExchCodeLookup.Enabled = true;
			}
			else
			{
				txtExchCode.TextBox.ReadOnly = true;
				txtExchCode.TextString = comboExchange.TextString;
				cbExchCodeLookup.Enabled = false;
			}
		}
	}
}
