/*
 * Adds program-specific steps to the shared interface-file view. It turns off scan-error popups
 * and unlocks all mtc_file rows after each file is processed. After the valuation line price
 * program it calls updateValuationLinePrice on the same host and port. After the upload and export
 * programs it logs and rebuilds the filter. getUploadProductExchange reads an exchange and product
 * from _custom and logs a summary of matching product rows.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.IO;
using System.Data;

using lib.app;
using lib.app.ui;
using lib.util;
using lib.util.excel;
using lib.util.xml;
using lib.ui;
using lib.ui.form;
using lib.ui.table;
using lib.ui.appform;
using lib.data;
using lib.data.dataset;
using lib.msg;
using lib.common;
using lib.orm;
using lib.app.ManInterface;
using mng.data;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewInterfaceFile</b> is the control for the screen maintenance 
	/// of the Interface File.
	/// </summary>

	public class ViewInterfaceFile : UIViewInterfaceFile
	{
		public ViewInterfaceFile() : base()
		{
			// The popup flag is set through the type name, so it applies to every instance, not
			// just this one.
			ViewInterfaceFile.ShowPopupWhenScanFileError = false;
			this.AfterFileProcessed += new EventHandler(ViewInterfaceFile_AfterFileProcessed);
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
		#region Designer Generated Code

		private void InitializeComponent()
		{
		}
		#endregion


		

		private void ViewInterfaceFile_AfterFileProcessed(object sender, EventArgs e)
		{
			//unlock all mtc_fIle
			db_operate.exec("mtc_file", "unlockFile", new ParameterRow());
		}
	
		protected override void afterProcess(DataRow a_row, string a_host, int a_port, DataSet a_result)
		{			
			// Acts only after the valuation line price program; the follow-up call goes to the
			// same host and port with a fixed product code.
			if (a_row != null && StringUtil.getString(a_row, "pgm_name") == "mts.Users.retrieveValuationLinePrice")
			{
				//updateValuationLinePrice
				ParameterRow l_param = new ParameterRow();
				l_param.add("@prod_code", "1ITC15000");
				string[] l_result = MTS.getMTSService().execFunction(obmeno.route.BrokerRouteConst.ROUTE_P1, a_host, a_port, "mts.Users", "updateValuationLinePrice", l_param);
			}
		}

		protected override void clearCache(DataRow a_row)
		{
						
		}

		protected override void beforeProcess(lib.data.ParameterRow a_param, string a_host, int a_port)
		{
		}


		private void debugOut(object a_msg, params object[] a_param)
		{			
			// Refreshes the logger's "infor" channel before each message is written.
			InterfaceDonator.getInstance().refresh("infor");
			InterfaceDonator.getInstance().logOut(a_msg, a_param);
		}

		private DataTable getUploadProductExchange()
		{
			DataTable l_result = null;
			// _custom must hold exactly two parts, "exchange|product". Any other count logs a
			// format error and returns null.
			string[] l_prod = this._custom.Split('|');
			string l_clientat = "";
			string language   = null;

			DateTime l_dateTime = DateTime.Now;

			if (l_prod.Length == 2)
			{
				ParameterRow l_par = new ParameterRow();
				l_par.add("@param_change", "1");
				l_par.add("@param_change_ind", "Y");
				// language is a system parameter value from the main service; the maturity text is
				// added only when it starts with "CH".
				language = this.connect(this._rb_main, "mts.Users", "getSystemParamValue", l_par);

				ParameterRow l_param = new ParameterRow();
				l_param.add("@exch_code", l_prod[0]);
				l_param.add("@exch_code_ind", "Y");
				l_param.add("@prod_code", l_prod[1]);
				l_param.add("@prod_code_ind", "Y");
				lib.util.DataSet l_ds = new lib.util.DataSet("Root");
				db_order.retrieve(l_ds, "mst_product", "uploadInterfaceFile", l_param);
				DateTime l_19000101 = new DateTime(1900, 1, 1);
				// Each row adds "cacc - prod - price; ". When deliverydate is not 1 January 1900,
				// it also adds the whole days from now to delivery, truncated, so 60 hours ahead
				// gives 2 days. The full summary is logged at error level.
				foreach (DataRow l_row in l_ds.Tables["mst_product"].Rows)
				{
					// Days to maturity are the whole days from now until delivery. For example,
					// 48 hours gives 2 days.
					l_clientat += StringUtil.getString(l_row, "cacc_code") + " - "
						+ StringUtil.getString(l_row, "prod_code") + " - "
						+ StringUtil.getString(l_row, "trade_price") 
						+ (l_prod.Length == 2 && l_19000101 != (DateTime)l_row["deliverydate"] && language.StartsWith("CH")?", Price will reach Maturity in "+((int)(((DateTime)l_row["deliverydate"])-l_dateTime).TotalDays).ToString()+" days":"" )+ "; \n";
				}
				this._log.add(LogLevel.ERROR, l_clientat);
				l_result = l_ds.Tables["mst_product"];
			}
			else
			{
				this._log.add(LogLevel.ERROR, "Upload Exchange Product [" + this._custom + "] Error, Wrong format");
			}
			return l_result;
		}

		protected override void afterProcess2(DataRow a_row, string a_host, int a_port)
		{
			// The filter is rebuilt only after one of the three programs named here; other
			// programs leave it as it is.
			if (a_row != null && (StringUtil.getString(a_row, "pgm_name") == "mts.Users.uploadInterfaceFile" || 
								  StringUtil.getString(a_row, "pgm_name") == "mts.Users.uploadInterfaceFileByFilter" || 
								  StringUtil.getString(a_row, "pgm_name") == "mts.Users.exportHKClientSubAccInfo"))
			{
				this.debugOut("Refresh Filter AfterProcess2");
				this.initializeFilter();
			}
		}
	}
}
