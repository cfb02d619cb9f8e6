/*
 * Document-sending view that hides the process page and sets the term and document combos. Each
 * send is recorded in a result grid, which is sorted newest first after the batch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.util;

#pragma warning disable 108

namespace obmeno.ui
{
	public class ViewSendDoc : lib.ui.appform.UIViewSendDoc
	{
		public ViewSendDoc()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			sendProcessPageControl.Visible = false;
		}

		/// <exclude/>
		public string clientAccId
		{
			// The client account is read from and written to the "sendtoclient" control, so the
			// property holds no state of its own.
			get { return win.getTextBoxValue("sendtoclient"); }
			set { win.setControlValue("sendtoclient", value); }
		}

		public override void initializeUI()
		{
			win.setListControlUsingSource("sendTerm", "ALL");
			// Change the default behavior
			win.setComboBoxInListMode("documenttype", true);
			win.setComboBoxInListMode("sendtoexchange", true);
			modeMemo.Text = "Notification Mode:\r\n\r\nSelect a specific documents and target mobile SMS phone number for Notification";
		}

		private void logSend(string a_code, string a_destination)
		{
			sendResultGrid.RemoveFilters();

			DataRow l_new_row = sendResultDataSet.CurrentTable.Global.NewRow();
			l_new_row[1] = a_destination;
			l_new_row[3] = a_code;

			// A send counts as failed only when the code equals MSG_DOC_NOT_FOUND. That decides
			// the status text and whether column 5 gets the red or green cell style.
			bool l_is_fail = (a_code == obmeno.core.DocSender.MSG_DOC_NOT_FOUND);
			l_new_row[2] = l_is_fail ? "document not found" : "OK";
			l_new_row[4] = win.mw.doDateStr(DateTime.Now, "yyyyMMdd HH:mm:ss");
			l_new_row[5] = l_is_fail ? DataSetHelper.cell_control_red : DataSetHelper.cell_control_green;

			// When gridResetSeq is set, the first logged row clears the old results and clears the
			// flag, so later rows accumulate. The row is built before the clear and added after
			// it.
			if (gridResetSeq)
			{
				gridResetSeq = false;
				sendResultDataSet.CurrentTable.Global.Clear();
			}
			sendResultDataSet.CurrentTable.Global.Rows.Add(l_new_row);
		}

		protected override void sendBefore()
		{
			win.mw.setMsgPanelRedMsg("no result", false);
		}

		protected override void sendAfter()
		{
			// Sorting send_time descending puts the newest rows on top. The yyyyMMdd HH:mm:ss
			// format orders the same whether compared as text or as time.
			sendResultGrid.sortDataRow(sendResultCurrentTable, "send_time desc");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewSendDoc
			// 
			this.Name = "ViewSendDoc";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
