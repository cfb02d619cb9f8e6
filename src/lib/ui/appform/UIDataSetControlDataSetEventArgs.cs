using System;
using System.Data;
using lib.data;

namespace lib.ui.appform
{
	/// <summary>
	/// What a data-set control event reports: the data set, what was done to it (State, one of the
	/// UIDataSetControl.STATE_ values) and, at a commit, the transactions that run before and after the changes.
	/// </summary>
	public class UIDataSetControlDataSetEventArgs : EventArgs
	{
		public int State;
		public DataSet DataSet;
		public ParameterRow parameterRow;
		public Transaction before_transaction;
		public Transaction after_transaction;
		public object ErrorReceived;
		public object CallerTag;

		public UIDataSetControlDataSetEventArgs(DataSet a_dataSet, int a_state)
		{
			DataSet = a_dataSet;
			State = a_state;
		}

		public DataSet dataset
		{
			get { return DataSet; }
		}
	}
}
