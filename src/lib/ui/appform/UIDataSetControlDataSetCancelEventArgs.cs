using System;
using System.ComponentModel;
using System.Data;
using lib.data;

namespace lib.ui.appform
{
	/// <summary>
	/// A data-set control event before an open, save or delete, which the handler may cancel. Before an open
	/// it carries the key conditions (parameterRow); before a save, the transaction that runs before the changes.
	/// </summary>
	public class UIDataSetControlDataSetCancelEventArgs : CancelEventArgs
	{
		public DataSet DataSet;
		public ParameterRow parameterRow;
		public Transaction before_transaction;

		public UIDataSetControlDataSetCancelEventArgs(DataSet a_dataSet, ParameterRow a_parameterRow, Transaction a_before)
		{
			DataSet = a_dataSet;
			parameterRow = a_parameterRow;
			before_transaction = a_before;
		}

		public DataSet dataset
		{
			get { return DataSet; }
		}

		public ParameterRow InputParameter
		{
			get { return parameterRow; }
		}

		public bool CancelEvent
		{
			get { return Cancel; }
			set { Cancel = value; }
		}
	}
}
