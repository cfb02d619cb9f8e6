/*
 * A UIControlFormView whose constructor runs InitializeComponent and then init, in that order.
 * Both bodies are empty, so no controls are built. The type-selection, clear, update and send
 * handlers also have empty bodies.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using obmeno.common;
using obmeno.common.db;
using obmeno.common.utils;
using obmeno.common.dataType;
using obmeno.common.dbproc;
using obmeno.ui.view;
using lib.Collections;

namespace obmeno.ui {
	public class ViewCryptoTrading :UIControlFormView {

		public ViewCryptoTrading() {
			InitializeComponent();
			init();
		}
		private void init() {
		}
		private void InitializeComponent() {
		}

        private void cbType_SelectedIndexChanged(object sender, EventArgs e) {
        }
        private void clearRequest() {
        }
        private void clearResponse() {
        }

        public void api_UpdateZPK() {
        }


        public void btnSend_Click(object sender, EventArgs e) {
        }


    }
}
