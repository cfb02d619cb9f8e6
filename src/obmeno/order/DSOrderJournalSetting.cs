using System;
using System.Data;
using System.Runtime.Serialization;

namespace obmeno.order
{
	/// <summary>
	/// The typed data set of a journal's settings (order, trade, approval and margin call journals): the table
	/// "setting" (one row: the grid's columns and font, the toolbar, the sort columns, the short-cut keys of the
	/// journal's tasks, the sound and window alerts, the filter values of the rows shown and, per order status
	/// code, "Y" when orders of that status are shown) and the table "tbl_config" (the filter entries of the
	/// setting screen, each enabled or not). It is kept as XML (GetXml / ReadXml) in the screen's settings.
	/// </summary>
	[Serializable]
	public class DSOrderJournalSetting : TypedDataSet
	{
		private settingDataTable m_setting;
		private tbl_configDataTable m_tbl_config;

		public DSOrderJournalSetting()
		{
			DataSetName = "DSOrderJournalSetting";
			m_setting = new settingDataTable();
			m_tbl_config = new tbl_configDataTable();
			Tables.Add(m_setting);
			Tables.Add(m_tbl_config);
		}

		protected DSOrderJournalSetting(SerializationInfo a_info, StreamingContext a_context) : this()
		{
			readDiffGram(a_info);
		}

		protected override void initVars()
		{
			m_setting = (settingDataTable)Tables["setting"];
			m_tbl_config = (tbl_configDataTable)Tables["tbl_config"];
		}

		public settingDataTable setting
		{
			get { return m_setting; }
		}

		public tbl_configDataTable tbl_config
		{
			get { return m_tbl_config; }
		}

		#region setting
		/// <summary>The table "setting".</summary>
		[Serializable]
		public class settingDataTable : TypedDataTable<settingRow>
		{
			public settingDataTable() : base("setting")
			{
				Columns.Add("columns", typeof(string));
				Columns.Add("font", typeof(string));
				Columns.Add("hide_toolbar", typeof(string));
				Columns.Add("sort1", typeof(string));
				Columns.Add("sort2", typeof(string));
				Columns.Add("sort3", typeof(string));
				Columns.Add("sort4", typeof(string));
				Columns.Add("sort5", typeof(string));
				Columns.Add("order_update_key_code", typeof(string));
				Columns.Add("order_cancel_key_code", typeof(string));
				Columns.Add("order_hold_rel_key_code", typeof(string));
				Columns.Add("order_ack_key_code", typeof(string));
				Columns.Add("user", typeof(string));
				Columns.Add("create_user", typeof(string));
				Columns.Add("ae_code", typeof(string));
				Columns.Add("bs_flag", typeof(string));
				Columns.Add("acknowledge_flag", typeof(string));
				Columns.Add("hide_reject_reason", typeof(string));
				Columns.Add("play_sound", typeof(string));
				Columns.Add("sound_file", typeof(string));
				Columns.Add("activate_window", typeof(string));
				Columns.Add("show_exposure", typeof(string));
				foreach (string l_status in new string[] { OrderStatus.New, OrderStatus.Queuing, OrderStatus.Queued, OrderStatus.PartialExec, OrderStatus.FullyExec, OrderStatus.Cancelled, OrderStatus.Rejected, OrderStatus.WaitForApprove, OrderStatus.Processing, OrderStatus.Error })
				{
					Columns.Add(l_status, typeof(string));
				}
				Columns.Add("from_exposure", typeof(decimal));
				Columns.Add("to_exposure", typeof(decimal));
			}

			protected settingDataTable(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
			{
			}

			public settingRow NewsettingRow()
			{
				return (settingRow)NewRow();
			}

			public void AddsettingRow(settingRow a_row)
			{
				Rows.Add(a_row);
			}
		}

		/// <summary>The row of the table "setting": a column that holds DBNull throws StrongTypingException when read.</summary>
		public class settingRow : TypedDataRow
		{
			internal settingRow(DataRowBuilder a_builder) : base(a_builder)
			{
			}

			public string columns { get { return (string)getValue("columns"); } set { this["columns"] = value; } }
			public bool IscolumnsNull() { return IsNull("columns"); }
			public string font { get { return (string)getValue("font"); } set { this["font"] = value; } }
			public string hide_toolbar { get { return (string)getValue("hide_toolbar"); } set { this["hide_toolbar"] = value; } }
		}
		#endregion

		#region tbl_config
		/// <summary>The table "tbl_config": the filter entries of the setting screen.</summary>
		[Serializable]
		public class tbl_configDataTable : TypedDataTable<tbl_config_dataRow>
		{
			public tbl_configDataTable() : base("tbl_config")
			{
				Columns.Add("enabled_filter", typeof(string));
			}

			protected tbl_configDataTable(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
			{
			}
		}

		/// <summary>A row of the table "tbl_config".</summary>
		public class tbl_config_dataRow : DataRow
		{
			internal tbl_config_dataRow(DataRowBuilder a_builder) : base(a_builder)
			{
			}

			/// <summary>Whether the filter entry is on (Constant.FLAG_YES / FLAG_NO).</summary>
			public string enabled_filter
			{
				get { return this["enabled_filter"] == DBNull.Value ? "" : (string)this["enabled_filter"]; }
				set { this["enabled_filter"] = value; }
			}
		}
		#endregion
	}
}
