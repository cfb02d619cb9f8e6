// Stand-in for the back end's report service. A report's document is a DataSet written as XML with
// its schema (the stored form that the SectionDocument stand-in in stubs/GrapeCity loads): named
// after the report's title, holding the rows of the client's data source or, when the client gives
// none, the rows of the table that data/reports.tsv names for the report key, for the client account;
// its columns headed by the texts of their fields (data/messages.tsv).
// Files that scripts leave are read from data/files/<folder>/<file>; the stand-in runs no scripts.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using lib.data;
using lib.info;
using lib.service;

namespace obmeno.server
{
	public class ReportService : IReportService
	{
		public ReportData getReport(ReportParam a_param)
		{
			DataRow l_definition = null;
			foreach (DataRow l_row in ServerData.getTable("reports").Rows)
			{
				if ((string)l_row["report_key"] == a_param.reportKey)
				{
					l_definition = l_row;
				}
			}
			DataTable l_table;
			if (a_param.dataSource != null && a_param.dataSource.Tables.Count > 0)
			{
				l_table = (a_param.dataMember != null && a_param.dataSource.Tables.Contains(a_param.dataMember) ? a_param.dataSource.Tables[a_param.dataMember] : a_param.dataSource.Tables[0]).Copy();
			}
			else if (l_definition != null)
			{
				Dictionary<string, object> l_conditions = new Dictionary<string, object>();
				l_conditions["client_acc_id"] = a_param.clientAccId;
				l_table = ServerData.select(ServerData.getTable((string)l_definition["table_name"]), l_conditions);
			}
			else
			{
				throw new ArgumentException("Unknown report " + a_param.reportKey);
			}
			// the report's headings: the texts the screens give its fields (data/messages.tsv), else the field's name
			foreach (DataColumn l_column in l_table.Columns)
			{
				foreach (DataRow l_text in ServerData.select(ServerData.getTable("messages"), new Dictionary<string, object> { { "msg_key", l_column.ColumnName } }).Rows)
				{
					l_column.Caption = (string)l_text["msg_text"];
				}
			}
			string l_name = a_param.reportKey.Substring(a_param.reportKey.LastIndexOf('.') + 1);
			DataSet l_document = new DataSet(l_definition != null ? (string)l_definition["title"] : l_name);
			l_document.Tables.Add(l_table);
			MemoryStream l_stream = new MemoryStream();
			l_document.WriteXml(l_stream, XmlWriteMode.WriteSchema);

			ReportData l_report = new ReportData();
			l_report.data = l_stream.ToArray();
			l_report.fileName = l_name + (string.IsNullOrEmpty(a_param.clientAccId) ? "" : "_" + a_param.clientAccId)
				+ "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "." + (a_param.reportFormat ?? ReportParam.DEFAULT_REPORT_FORMAT).ToLowerInvariant();
			return l_report;
		}

		public void runFoxScript(string a_script, ParameterRow a_args)
		{
			throw new NotSupportedException("The report service stand-in runs no scripts: " + a_script);
		}

		public byte[] downloadFile(string a_folder, string a_file)
		{
			return File.ReadAllBytes(Path.Combine(Path.Combine(ServerData.dataFolder, "files"), Path.Combine(a_folder, a_file)));
		}
	}
}
