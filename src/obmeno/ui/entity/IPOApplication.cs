/*
 * Holds an IPO application's mode and offers saving of application and upload tables,
 * acknowledgement of an IPO and a role lookup by mode. As written, each method returns null or
 * does nothing, so callers get no data back and nothing is stored.
 */
using System;
using System.Web;
using System.Data;
using lib.client.util;
using lib.client;
using lib.ui;
using lib.model;
using System.Security.Cryptography;

namespace obmeno.ui.entity {
	public class IPOApplication {
		private String _mode;
		/// <summary>
		/// The getter returns null whatever _mode holds, and the setter drops the value.
		/// </summary>
		public String mode {
			get {
			    return null;
			}

			set {
			}
		}

		public void saveTableIPOApp(DataTable a_tableApp, String a_ipo_id) {
	    }

		public void saveTableIPOApp(DataTable a_tableApp, DataTable a_tableUpload, String a_ipo_id) {
	    }

		public String acknowledgeIPO(String a_ipo_id, System.Collections.IList l_ack_list) {
		    return null;
	    }

		private String getRole(String a_mode) {
			return null;
	    }

        #region debug

        private void debugOut(object a_msg, params object[] a_param) {
        }
        #endregion	
	}
}
