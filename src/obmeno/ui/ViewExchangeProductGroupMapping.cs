/*
 * A UIControlFormView with add and delete buttons and a hook that runs after its dataset control
 * opens a dataset. InitializeComponent, the hook and both click handlers have empty bodies, so
 * neither button field is assigned and each stays null.
 */
using System;
using System.Windows.Forms;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using lib.ui.control;
using obmeno.common;
using obmeno.common.db;
using obmeno.common.dataType;
using Janus.Windows.GridEX;

namespace obmeno.ui {
	public class ViewExchangeProductGroupMapping: UIControlFormView {
        private UIButton btnAdd;

        private UIButton btnDelete;

		public ViewExchangeProductGroupMapping() {
			InitializeComponent();
		}

		/// <summary>
		/// Only forwards to the base; no resources of this class are freed here.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}

		#region Form Controls

		private void InitializeComponent() {
		}

		#endregion
        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
        }
    }
}
