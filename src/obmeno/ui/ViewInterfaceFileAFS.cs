/*
 * Hides the alert and checkbox fields of the interface-file view. For two named programs it also
 * moves the _custom file from the input or output folder into the mapped PATH_FROM_CMS folder
 * before processing or export. Any exception during these moves is caught and ignored, so
 * processing continues.
 */
using System;
using System.IO;

using lib.app;
using lib.data;
using lib.ui.appform;

using lib.ui;
using lib.ui.resource;
using lib.ui.form;

using lib.util;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewInterfaceFileAFS</b> is the control for the screen maintenance 
	/// of the interface file for AFS online client account status update
	/// </summary>

	public class ViewInterfaceFileAFS : UIViewInterfaceFile
	{
		#region Constructor

		public ViewInterfaceFileAFS() : base()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer Generated Code

		private void InitializeComponent()
		{
		}

		private System.ComponentModel.IContainer components = null;
		#endregion

		public override void initializeUI()
		{
			base.initializeUI();

			// Each field is hidden only if the UI manager finds it.
			IBaseField l_bf = (IBaseField)_uiManager.get("_alert", this);
			if (l_bf != null)
				l_bf.Visible = false;
			l_bf = (IBaseField)_uiManager.get("_checkbox", this);
			if (l_bf != null)
				l_bf.Visible = false;
		}

		protected override void beforeProcess(ParameterRow a_param, string a_host, int a_port)
		{
			try
			{
				if (a_param != null && StringUtil.getString(a_param, "@pgm_name") == "mts.Users.generateAFSOnlineClientAccount")
				{
					// Copies with overwrite and then deletes the source, so the file ends up only
					// in the target folder. A missing source returns without copying.
					FileInfo l_file = new FileInfo(_inputPath + @"\" + this._custom);
					if (l_file.Exists == false)
						return;
					File.Copy(_inputPath + @"\" + this._custom, MapPath(DefaultValue.PATH_FROM_CMS) + @"\" + this._custom, true);
					l_file.Delete();
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void beforeExport(ParameterRow a_param)
		{
			try
			{
				//generatePendingUploadAFSOnlineClientAccount only able to pull from cms
				if (a_param != null && StringUtil.getString(a_param, "@pgm_name") == "mts.Users.generatePendingUploadAFSOnlineClientAccount")
				{
					// Does the same move as beforeProcess, but from _outputPath and only for the
					// pending-upload program.
					FileInfo l_file = new FileInfo(_outputPath + "/" + this._custom);
					if (l_file.Exists == false)
						return;

					System.IO.File.Copy(_outputPath + @"\" + this._custom, MapPath(DefaultValue.PATH_FROM_CMS) + @"\" + this._custom, true);
					l_file.Delete();
				}
			}
			catch (Exception)
			{
			}
		}

	}
}
