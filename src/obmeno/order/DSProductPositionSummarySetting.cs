using System;
using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// The typed data set of the product position summary's setting: the table
	/// "product_position_summary_setting" (one row: the market value range of the positions shown, FROM_MV to
	/// TO_MV, and the percentage above which a position is alerted, ALERT_PERCENTAGE).
	/// </summary>
	[Serializable]
	public class DSProductPositionSummarySetting : TypedDataSet
	{
		private product_position_summary_settingDataTable m_setting;

		public DSProductPositionSummarySetting()
		{
			DataSetName = "DSProductPositionSummarySetting";
			m_setting = new product_position_summary_settingDataTable();
			Tables.Add(m_setting);
		}

		protected override void initVars()
		{
			m_setting = (product_position_summary_settingDataTable)Tables["product_position_summary_setting"];
		}

		public product_position_summary_settingDataTable product_position_summary_setting
		{
			get { return m_setting; }
		}

		/// <summary>
		/// Takes the rows of another setting in place of its own (none when it is null).
		/// </summary>
		public void CopyDataSet(DSProductPositionSummarySetting a_setting)
		{
			m_setting.Clear();
			if (a_setting != null)
			{
				foreach (product_position_summary_settingRow l_row in a_setting.product_position_summary_setting)
				{
					m_setting.Rows.Add(l_row.ItemArray);
				}
			}
			m_setting.AcceptChanges();
		}

		#region product_position_summary_setting
		/// <summary>The table "product_position_summary_setting".</summary>
		[Serializable]
		public class product_position_summary_settingDataTable : TypedDataTable<product_position_summary_settingRow>
		{
			public product_position_summary_settingDataTable() : base("product_position_summary_setting")
			{
				Columns.Add("FROM_MV", typeof(long));
				Columns.Add("TO_MV", typeof(long));
				Columns.Add("ALERT_PERCENTAGE", typeof(double));
			}

			public product_position_summary_settingRow Addproduct_position_summary_settingRow(long a_from_mv, long a_to_mv, double a_alert_percentage)
			{
				product_position_summary_settingRow l_row = (product_position_summary_settingRow)NewRow();
				l_row.ItemArray = new object[] { a_from_mv, a_to_mv, a_alert_percentage };
				Rows.Add(l_row);
				return l_row;
			}
		}

		/// <summary>The row of the table "product_position_summary_setting".</summary>
		public class product_position_summary_settingRow : DataRow
		{
			internal product_position_summary_settingRow(DataRowBuilder a_builder) : base(a_builder)
			{
			}

			public long FROM_MV { get { return (long)this["FROM_MV"]; } set { this["FROM_MV"] = value; } }
			public long TO_MV { get { return (long)this["TO_MV"]; } set { this["TO_MV"] = value; } }
			public double ALERT_PERCENTAGE { get { return (double)this["ALERT_PERCENTAGE"]; } set { this["ALERT_PERCENTAGE"] = value; } }
		}
		#endregion
	}
}
