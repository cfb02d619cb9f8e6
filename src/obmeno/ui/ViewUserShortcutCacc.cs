/*
 * Opens the order entry screen preset from a saved shortcut. Clicking a grid row copies that row's
 * client account, screen type, currency, exchange and model into the combo boxes. The add button
 * then reads those combos and either reuses an order screen that is already open or builds a new
 * one. On both paths the controller gets the currency, client and model, and only then are
 * newOrderInput and priceFeedSubscribe called.
 */
using System;
using System.Windows.Forms;
using lib.ui.menu;
using lib.util;
using lib.common;
using lib.client;
using lib.ui;
using lib.model;
using obmeno.model;
using lib.ui.form;
using lib.ui.grid;
using lib.ui.dialog;
using lib.ui.appform;
using lib.core;

namespace obmeno.ui {
	public partial class ViewUserShortcutCacc : lib.ui.appform.UIControlFormView {
		public ViewUserShortcutCacc() {
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
		}

		/// <summary>
		/// The model lookup and the check for an existing form both run before the client account
		/// check, so they happen even when the click then does nothing.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e) {
			OrderInputController orderInputCtrl = null;
			ModelView modelView = FormMenuSetting.getModelView("MODEL_SYSTEM_ORDER_SCREEN");
			bool isFormExist = ViewMain.mainView.checkFormView(modelView);
			// Nothing happens if no client account is selected, because SelectedValue is null then.
			if (cboClientAccID.SelectedValue == null) {
				return;
			}
			string caccId = cboClientAccID.SelectedValue.ToString();

			// An open form is re-inited with the model and its controller's initData runs before
			// the shortcut values are applied to it.
			if (isFormExist) {
				FormView oldFormView = ViewMain.mainView.getExistedFormView(modelView);
				orderInputCtrl = (OrderInputController)oldFormView.getController();

				oldFormView.BringToFront();
				oldFormView.init(modelView);
				oldFormView.Show();
				orderInputCtrl.initData();

				string l_screentype = cboScreenType.SelectedValue.ToString();
				// Screen type "OE" selects 1 and any other value selects 3, the same mapping the
				// new-form path uses.
				if (l_screentype == "OE") {
					orderInputCtrl.changeScreenType(1);
				} else {
					orderInputCtrl.changeScreenType(3);
				}

				// The unboxing cast needs the currency row's currency_rate to be stored as a
				// decimal.
				orderInputCtrl.setCurrency(cboCcy.SelectedValue.ToString(), (decimal)cboCcy.SelectedValueExtended("currency_rate"));
				orderInputCtrl.updateClient(caccId, true);
				orderInputCtrl.updateModel(cboExchID.SelectedValue.ToString(), cboModelID.SelectedValue.ToString());
				orderInputCtrl.newOrderInput();
				orderInputCtrl.priceFeedSubscribe();
			} else {
				// Lock the view while a new form is built so the user cannot trigger a second
				// build; it is unlocked again even if the build throws.
				controller.view.controlLock();
				try {
				string l_screentype = cboScreenType.SelectedValue.ToString();
				// "OE" builds a ViewOrderInput with controller type 1, and anything else builds a
				// ViewFuturesOrderInput with type 3; each cast holds only if createNewView returns
				// that view class for that type.
				if (l_screentype == "OE") {
					orderInputCtrl = new OrderInputController(1);
					ViewOrderInput orderInputView = (ViewOrderInput)orderInputCtrl.createNewView(modelView);
					orderInputView.init(modelView);
					appFormController.addForm(orderInputCtrl, orderInputView);
					orderInputCtrl.view.Show();
				} else {
					orderInputCtrl = new OrderInputController(3);
					ViewFuturesOrderInput orderInputView = (ViewFuturesOrderInput)orderInputCtrl.createNewView(modelView);
					orderInputView.init(modelView);
					appFormController.addForm(orderInputCtrl, orderInputView);
					orderInputCtrl.view.Show();
				}

				// Only a new controller is given the currency and client tables from rmi, and they
				// are set ahead of setCurrency and updateClient.
				orderInputCtrl.setCurrencyTable(((ClientController)appController).rmi.getCurrencyTable());
				orderInputCtrl.setCurrency(cboCcy.SelectedValue.ToString(), (decimal)cboCcy.SelectedValueExtended("currency_rate"));
				orderInputCtrl.setClientTable(((ClientController)appController).rmi.getClientTable());
				orderInputCtrl.updateClient(caccId, true);
				orderInputCtrl.updateModel(cboExchID.SelectedValue.ToString(), cboModelID.SelectedValue.ToString());
				orderInputCtrl.newOrderInput();
				orderInputCtrl.priceFeedSubscribe();
				} finally {
					controller.view.controlUnlock();
				}
			}
		}

		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e) {
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e) {
		}

		private void gridData_RecordsDeleted(object sender, EventArgs e) {
		}

		private void btnDelete_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// The focused row's client_acc_id is passed on, and the remaining fields are read from the
		/// same row by its index.
		/// </summary>
		private void gridData_RowClick(object sender, MouseEventArgs e) {
			string l_client_acc_id = (string)gridData.getFocusedData()["client_acc_id"];
			fillDataToOrderInputScreen(l_client_acc_id);
		}

		private void fillDataToOrderInputScreen(string a_client_acc_id) {
			int index = gridData.getFocusedRowIndex();

			// With no focused row the index is negative, and the combos keep their current values.
			if (index < 0) {
			 return;
			}

			// These combos are the values that btnAdd_Click later reads.
			cboClientAccID.SelectedValue = a_client_acc_id;
			cboScreenType.SelectedValue = gridData.getData()[index]["screen_type"].ToString();
			cboCcy.SelectedValue = gridData.getData()[index]["currency"].ToString();
			cboExchID.SelectedValue = gridData.getData()[index]["exch_id"].ToString();
			cboModelID.SelectedValue = gridData.getData()[index]["model_id"].ToString();
		}
	}
}
