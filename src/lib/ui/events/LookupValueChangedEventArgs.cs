using System;
using System.Data;

namespace lib.ui.events
{
	/// <summary>
	/// A lookup control took a new value: the value before and after, and the lookup row that
	/// the new value was picked from (null when the value was cleared or typed freely).
	/// </summary>
	public class LookupValueChangedEventArgs : EventArgs
	{
		#region Constructors

		public LookupValueChangedEventArgs(object a_previousValue, object a_value, DataRow a_selectedRow)
		{
			this.PreviousValue = a_previousValue;
			this.Value = a_value;
			this.selectedRow = a_selectedRow;
		}

		#endregion

		#region Properties

		public object PreviousValue { get; private set; }

		public object Value { get; private set; }

		public object CurrentValue
		{
			get { return this.Value; }
		}

		public DataRow selectedRow { get; private set; }

		public DataRow Selected
		{
			get { return this.selectedRow; }
		}

		public DataRow LookupDataRow
		{
			get { return this.selectedRow; }
		}

		#endregion
	}
}
