using lib.definition;

namespace obmeno.ui
{
	partial class ViewTrans
	{
		#region designer fields
		/// <summary>The trade data set the screen edits (its t_trade rows); the data-set control works on it.</summary>
		protected TradeDataSet _curDataSet = new TradeDataSet();
		#endregion

		public TradeDataSet DS
		{
			get { return _curDataSet; }
		}

		public override void initializeUIForm()
		{
			dataSet = _curDataSet;
			datasetControl.dataSet = _curDataSet;
			base.initializeUIForm();
		}
	}
}
