/*
 * Configures a client order book: its delete action, titled Cancels, goes through the order cancel
 * confirmer. The commission grid remembers the last amount and currency entered, so new commission
 * rows start with them. A price-level field and combo-filtered fund and MTM-excess fields are
 * added. On a broadcast reconnect the view data is reloaded, and received orders that are not
 * journal orders pass their clord_fields to setMiscSettings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.client;
using lib.data;
using lib.streaming;
using lib.streaming.msg;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.ui.appform;
using lib.streaming.msg.BO;
using Janus.Windows.GridEX;
using lib.util;

namespace obmeno.ui
{
	public partial class ViewClOrderBook : UIFunctionFormView
	{
		public ViewClOrderBook()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.createComponents();
			this.Name = "ViewClOrderBook";
			this.gridPrice = new UITextBoxIntField();
			this.editControlArea.SuspendLayout();
			this.SuspendLayout();

			memberOrder.Setup(CCache.Config);
			this.m_userControl.RefId = customerField;

			// order deletion option -----------------------------------------------------------------------
			this.deleteRowAction.Text = "Cancels";
			this.deleteRowAction.Activate += OrderRequestDeleteConfirmer.deleteRowAction_ActionPerformed;


			// -----------------------------------
			repeatUIButton.ButtonStyle = UIButton.PushButtonStyle.Toggle;
			repeatUIButton.Image = global::obmeno.ui.UIResources.RepeatOrder;
			repeatUIButton.Size = new Size(27, 22);
			
			// -----------------------------------
			gridDetailComm.EmptyAction -= emptyGridDetailComm;
			gridDetailComm.EmptyAction += refreshDetailCommByType;

			gridDetailComm.OnNewRow += (sender, e) =>
			{
				e.Row["comm_amt"] = ((OrderCommGrid)sender).m_lastCommAmt;
				e.Row["comm_ccy"] = ((OrderCommGrid)sender).m_lastCommCcy;
			};
			UIGridViewRow.CellValueChangeEventHandler common = (sender, e) =>
			{
				OrderCommGrid g = (OrderCommGrid)sender;
				if (e.Row != null)
				{
					g.m_lastCommAmt = e.Row["comm_amt"];
					g.m_lastCommCcy = e.Row["comm_ccy"];
				}
			};
			gridDetailComm.OnCommAmtChange += common;
			gridDetailComm.OnCommCcyChange += common;
			
			// -----------------------------------
			base.gridPriceLevel = new UITextBoxIntField();
			this.components.Add(base.gridPriceLevel);
			base.gridPriceLevel.Location = new System.Drawing.Point(274, 278);
			base.gridPriceLevel.TabIndex = 45;
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(base.gridPriceLevel)), true);

			//--POS_CA UI
			this.fundField.TextField.GridFilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
			this.fundField.TextField.GridEX.AutoComplete = true;
			this.fundField.init();
			this.fundField.ValueList = ubsCash.AccountFULLDataSource;
			this.fundField.ValueMember = "cacc_id";
			this.fundField.DisplayMember = "cacc_id";
			this.fundField.DataBinding = new UISingleBind(this.fundField.TextField, this.gridData, "clacc_avail_fund");
			this.fundField.TextField.GridFilterTypes[lib.util.CData.ClOrderFilterType.CLORDER_CUST_POSITIONQ_FILTER.ToString()] = lib.util.CData.ClOrderFilterType.CLORDER_CUST_POSITIONQ_FILTER;
			clAccMtmExcessField.TextField.GridFilterTypes[lib.util.CData.ClOrderFilterType.CLORDER_CUST_POSITIONMTM_FILTER.ToString()] = lib.util.CData.ClOrderFilterType.CLORDER_CUST_POSITIONMTM_FILTER;
			clAccMtmExcessField.TextField.GridFilterEditType = Janus.Windows.GridEX.FilterEditType.Combo;
			clAccMtmExcessField.TextField.GridEX.AutoComplete = true;
			clAccMtmExcessField.init();			

			this.editControlArea.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void initializeUI()
		{
			base.initializeUI();
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			Console.WriteLine(a_msg.ToString(), a_param);
		}

		private void handleDisconnected(BroadcastReceiverEventArgs e)
		{
		}

		private void viewData_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
			handleDisconnected(e);
		}
		private void viewData_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
			log.log("Broadcast reconnected");

			// With a dataset present the data is re-read; without one, handleRetrievedDataset gets
			// null directly; with no viewData only a console line is written.
			if(viewData != null)
			{
				if (viewData.DataSet != null)
				{
					viewData.Retrieve();
				}
				else
				{
					handleRetrievedDataset(null);
				}
			}
			else
			{
				debugOut("ViewClOrderBook::viewData_ConnectedAfter reconnected with viewData == null #Retrieve() not executed");
			}
		}
		private void viewData_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
			showReconnectMessage(e);
		}

		protected virtual void refreshBook()
		{
		}

		/// <summary>
		/// Every row counts as a journal order here, so viewData_ClOrderReceived changes nothing
		/// unless a subclass overrides this.
		/// </summary>
		protected virtual bool isJournalOrder(DataRow a_row)
		{
			return true;
		}

		public override void setMiscSettings(string a_setting)
		{
		}

		public override string getMiscSettings()
		{
			return null;
		}

		private void viewData_ClOrderReceived(object sender, ViewClOrders.ClOrderEventArgs e)
		{
			if ( ! isJournalOrder( e.Row.Row ) )
			{
				setMiscSettings(e.Row.getFieldValue("clord_fields"));
			}
		}

		private void taskReconnect_ActionPerformed( object sender, EventArgs e )
		{
		}

	} //end class ViewClOrderBook
} //end namespace
