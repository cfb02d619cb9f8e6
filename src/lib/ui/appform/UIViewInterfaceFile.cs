using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using lib.data;
using lib.exception;
using lib.info;
using lib.ui.control;
using lib.ui.form;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// A function screen of the interface files: the list of the site's files (query
	/// "UIViewInterfaceFile.GetInterfaceFiles": file_code, description, direction, pgm_name, file_name,
	/// custom, host, port, last_run, last_status). Process runs the selected file's program: an upload
	/// file (direction U) is read from the input folder as CSV and each line goes to the back end by the
	/// program's statement; an export file (direction E) is the program's query written as CSV to the
	/// output folder. The run is recorded on the file's row ("UIViewInterfaceFile.UpdateRun") and
	/// AfterFileProcessed is raised. A screen adds its own steps in beforeProcess, beforeExport and
	/// afterProcess.
	/// </summary>
	public class UIViewInterfaceFile : UIFunctionFormView
	{
		#region fields
		/// <summary>Whether an upload file that cannot be read is shown to the user in a message box (else only logged).</summary>
		public static bool ShowPopupWhenScanFileError = true;

		/// <summary>Raised after a file's program has run.</summary>
		public event EventHandler AfterFileProcessed;

		/// <summary>The custom value of the file being processed.</summary>
		protected string _custom;
		/// <summary>The folder upload files are read from (setting InterfaceFile.InputPath).</summary>
		protected string _inputPath;
		/// <summary>The folder export files are written to (setting InterfaceFile.OutputPath).</summary>
		protected string _outputPath;

		protected UIGrid gridFiles = new UIGrid();
		protected UIButton btnProcess = new UIButton();
		protected UIButton btnRefresh = new UIButton();
		protected UILabel lblStatus = new UILabel();
		private DataTable m_files;
		#endregion

		public UIViewInterfaceFile()
		{
			Text = "Interface Files";
			Size = new Size(640, 360);
			_inputPath = getFolder("InterfaceFile.InputPath", "in");
			_outputPath = getFolder("InterfaceFile.OutputPath", "out");
			gridFiles.Name = "gridFiles";
			gridFiles.SetBounds(8, 8, 620, 280);
			gridFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnProcess.Name = "btnProcess";
			btnProcess.Text = "Process";
			btnProcess.SetBounds(8, 296, 80, 25);
			btnProcess.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Text = "Refresh";
			btnRefresh.SetBounds(96, 296, 80, 25);
			btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblStatus.Name = "lblStatus";
			lblStatus.SetBounds(184, 300, 440, 20);
			lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.AddRange(new Control[] { gridFiles, btnProcess, btnRefresh, lblStatus });
			btnProcess.Click += new EventHandler(btnProcess_Click);
			btnRefresh.Click += new EventHandler(btnRefresh_Click);
		}

		public override void initializeUI()
		{
			base.initializeUI();
			refreshFiles();
		}

		#region files
		private static string getFolder(string a_setting, string a_default)
		{
			string l_path = ClientInfo.getSetting(a_setting);
			return Library.isEmpty(l_path) ? Path.Combine(Path.GetTempPath(), "obmeno_interface", a_default) : l_path;
		}

		/// <summary>Reads the site's interface files again into the grid.</summary>
		public void refreshFiles()
		{
			m_files = ClientInfo.CurrentDBEngine.retrieveTable("UIViewInterfaceFile.GetInterfaceFiles", new ParameterRow());
			gridFiles.DataSource = m_files;
		}

		/// <summary>The interface files shown.</summary>
		public DataTable files
		{
			get { return m_files; }
		}

		/// <summary>Runs the program of an interface file (a row of files) and records the run on it.</summary>
		public virtual void processFile(DataRow a_row)
		{
			string l_pgm = Library.toString(a_row["pgm_name"]);
			string l_file = Library.toString(a_row["file_name"]);
			string l_host = Library.toString(a_row["host"]);
			int l_port = Library.toInt(a_row["port"]);
			_custom = Library.toString(a_row["custom"]);
			ParameterRow l_param = new ParameterRow();
			l_param.add("@pgm_name", l_pgm);
			l_param.add("@file_code", a_row["file_code"]);
			l_param.add("@file_name", l_file);
			DataTable l_data;
			if ("E".Equals(Library.toString(a_row["direction"])))
			{
				beforeExport(l_param);
				l_data = ClientInfo.CurrentDBEngine.retrieveTable(l_pgm, new ParameterRow());
				Directory.CreateDirectory(_outputPath);
				new DataSet().writeCSV(l_data, Path.Combine(_outputPath, l_file));
			}
			else
			{
				beforeProcess(l_param, l_host, l_port);
				l_data = readFile(Path.Combine(_inputPath, l_file));
				Transaction l_transaction = new Transaction();
				foreach (DataRow l_line in l_data.Rows)
				{
					ParameterRow l_values = new ParameterRow();
					foreach (DataColumn l_column in l_data.Columns)
					{
						l_values.add(l_column.ColumnName, l_line[l_column]);
					}
					l_transaction.addSqlStatement(l_pgm, l_values);
				}
				ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
			}
			DataSet l_result = new DataSet();
			l_result.Tables.Add(l_data);
			afterProcess(a_row, l_host, l_port, l_result);

			ParameterRow l_run = new ParameterRow();
			l_run.add("file_code", a_row["file_code"]);
			l_run.add("last_run", ClientInfo.CurrentDBEngine.getSysDateTime());
			l_run.add("last_status", ClientInfo.msg("Msg.InterfaceFile.Processed", l_data.Rows.Count.ToString()));
			Transaction l_record = new Transaction();
			l_record.addSqlStatement("UIViewInterfaceFile.UpdateRun", l_run);
			ClientInfo.CurrentDBEngine.executeTransaction(l_record);
			lblStatus.Text = l_file + ": " + l_run["last_status"];
			refreshFiles();
			if (AfterFileProcessed != null)
			{
				AfterFileProcessed(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Uploads a file for a_owner: its lines are read (as an upload file) and, when a script is named, the
		/// report service runs it with a_args and the file's name. Returns the lines read as XML with their schema.
		/// </summary>
		public static string runFoxUploadFile(IWin32Window a_owner, string a_path, string a_script, ParameterRow a_args)
		{
			DataTable l_data = readFile(a_path);
			if (!Library.isEmpty(a_script))
			{
				a_args.addParameter("file_name", Path.GetFileName(a_path));
				((lib.service.IReportService)lib.service.ObjectRepository.getServerService(ServiceNames.REPORT)).runFoxScript(a_script, a_args);
			}
			using (StringWriter l_writer = new StringWriter())
			{
				l_data.WriteXml(l_writer, XmlWriteMode.WriteSchema);
				return l_writer.ToString();
			}
		}

		/// <summary>An upload file's lines: the first line names the columns, each other line is a row (comma separated).</summary>
		private static DataTable readFile(string a_path)
		{
			if (!File.Exists(a_path))
			{
				throw new AppException("Msg.InterfaceFile.NotFound", a_path);
			}
			string[] l_lines = File.ReadAllLines(a_path, Encoding.UTF8);
			DataTable l_table = new DataTable(Path.GetFileNameWithoutExtension(a_path));
			if (l_lines.Length == 0)
			{
				return l_table;
			}
			foreach (string l_name in l_lines[0].Split(','))
			{
				l_table.Columns.Add(l_name.Trim());
			}
			for (int i = 1; i < l_lines.Length; i++)
			{
				if (l_lines[i].Trim().Length > 0)
				{
					l_table.Rows.Add(l_lines[i].Split(','));
				}
			}
			return l_table;
		}
		#endregion

		#region steps
		/// <summary>Before an upload file's program runs on its host and port.</summary>
		protected virtual void beforeProcess(ParameterRow a_param, string a_host, int a_port)
		{
		}

		/// <summary>Before an export file's program runs.</summary>
		protected virtual void beforeExport(ParameterRow a_param)
		{
		}

		/// <summary>After a file's program ran on its host and port, with the lines it read or wrote.</summary>
		protected virtual void afterProcess(DataRow a_row, string a_host, int a_port, DataSet a_result)
		{
		}
		#endregion

		#region events
		private void btnProcess_Click(object sender, EventArgs e)
		{
			DataRow l_row = gridFiles.getSelectedRow();
			if (l_row == null)
			{
				return;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				processFile(l_row);
			}
			catch (Exception ex)
			{
				if (ShowPopupWhenScanFileError)
				{
					ClientLib.errHandle(this, ex);
				}
				else
				{
					Library.debugOut(this, ex);
					lblStatus.Text = ClientLib.getLocalizedExceptionMessage(ex);
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			refreshFiles();
		}
		#endregion

		#region fields of the screen
		/// <summary>Finds the screen's fields by name.</summary>
		protected lib.UILib.UIManager _uiManager = lib.UILib.UIManager.GetUIManager();

		/// <summary>The folder of an application path ("~/..." under the application's folder), made when missing.</summary>
		protected string MapPath(string a_path)
		{
			string l_path = a_path.StartsWith("~") ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, a_path.TrimStart('~', '/', '\\')) : a_path;
			Directory.CreateDirectory(l_path);
			return l_path;
		}
		#endregion
	}
}
