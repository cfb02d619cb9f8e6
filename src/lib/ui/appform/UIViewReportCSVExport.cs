using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using lib.info;
using lib.service;
using lib.ui.control;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// A screen that exports a report of the server (its report key) to a CSV file: the report's
	/// document is fetched, its data set handed to toCSV, and the file the CSV went to is named to the user.
	/// </summary>
	public class UIViewReportCSVExport : UIView
	{
		protected string reportKey;
		protected string reportCls;
		protected UICheckBox cbExportToEmail = new UICheckBox();
		protected UIButton btnExport = new UIButton();
		protected UILabel lblReportKeyValue = new UILabel();

		public UIViewReportCSVExport()
			: this(null, null)
		{
		}

		public UIViewReportCSVExport(string a_report_key)
			: this(a_report_key, null)
		{
		}

		public UIViewReportCSVExport(string a_report_key, string a_report_cls)
		{
			reportKey = a_report_key;
			reportCls = a_report_cls;
			lblReportKeyValue.SetBounds(8, 8, 300, 20);
			cbExportToEmail.SetBounds(8, 32, 200, 20);
			cbExportToEmail.Text = "Export to email";
			btnExport.SetBounds(8, 60, 90, 24);
			btnExport.Text = "Export";
			btnExport.Click += new EventHandler(btnExport_Click);
			Controls.AddRange(new Control[] { lblReportKeyValue, cbExportToEmail, btnExport });
			Size = new System.Drawing.Size(320, 100);
		}

		public override void initializeUI()
		{
			base.initializeUI();
			lblReportKeyValue.Text = reportKey;
			if (!Library.isEmpty(reportCls))
			{
				Text = reportCls;
			}
		}

		/// <summary>The report's data set from the server (IReportService.getReport).</summary>
		protected virtual DataSet getReportDataSet()
		{
			ReportParam l_param = new ReportParam();
			l_param.reportKey = reportKey;
			IReportService l_service = (IReportService)ObjectRepository.getServerService(ServiceNames.REPORT);
			ReportData l_report = l_service.getReport(l_param);
			DataSet l_data = new DataSet();
			l_data.ReadXml(new MemoryStream(l_report.data), XmlReadMode.ReadSchema);
			return l_data;
		}

		/// <summary>The CSV text of the data set's first table (a header line, then a line a row); null when there is nothing to export. A screen that writes its own file (UiUtil.createAndRememberCSVFilePath) returns that file's path instead.</summary>
		protected virtual string toCSV(DataSet a_dataset)
		{
			if (a_dataset.Tables.Count == 0)
			{
				return null;
			}
			DataTable l_table = a_dataset.Tables[0];
			StringBuilder l_csv = new StringBuilder();
			string[] l_values = new string[l_table.Columns.Count];
			for (int i = 0; i < l_values.Length; i++)
			{
				l_values[i] = quote(l_table.Columns[i].ColumnName);
			}
			l_csv.AppendLine(string.Join(",", l_values));
			foreach (DataRow l_row in l_table.Rows)
			{
				for (int i = 0; i < l_values.Length; i++)
				{
					l_values[i] = quote(Convert.ToString(l_row[i]));
				}
				l_csv.AppendLine(string.Join(",", l_values));
			}
			return l_csv.ToString();
		}

		/// <summary>Exports the report: the file the screen wrote itself, else a file in the temp folder holding the CSV text toCSV gave; returns its path, or null when nothing was exported.</summary>
		protected virtual string export()
		{
			UiUtil.takeRememberedCSVFilePath();
			string l_csv = toCSV(getReportDataSet());
			string l_path = UiUtil.takeRememberedCSVFilePath();
			if (l_path == null && l_csv != null)
			{
				l_path = Path.Combine(Path.GetTempPath(), Path.GetFileName(reportKey) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
				File.WriteAllText(l_path, l_csv, Encoding.UTF8);
			}
			return l_path;
		}

		private static string quote(string a_value)
		{
			return a_value.IndexOfAny(new char[] { ',', '"', '\n' }) < 0 ? a_value : "\"" + a_value.Replace("\"", "\"\"") + "\"";
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			try
			{
				string l_path = export();
				if (l_path != null)
				{
					ClientLib.showMessage(this, l_path);
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}
	}
}
