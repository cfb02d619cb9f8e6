/*
 * Extends the client account information view with a group box of four check boxes and a one-table
 * DataSet of five flag columns. The overrides of btnOtherInfo_Click and retrieveClientAcc have
 * empty bodies, so calling them does nothing in this view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.common;
using lib.util;
using lib.client;
using lib.config;
using lib.ui.control;
using lib.http;
using lib.http.util;
using obmeno.common.ui;
using obmeno.common;

namespace obmeno.ui.client {
	public class ViewClientAccInfoEVRERO : ViewClientAccInfo {
		private System.ComponentModel.IContainer components;
		private DataSet dataSetEVRERO;
		private DataTable tableEVRERO;
		private UIGroupBox uiGroupBox1;
		private UICheckBox uiCheckBox7;
		private UICheckBox uiCheckBox6;
		private UICheckBox uiCheckBox1;
		private UICheckBox uiCheckBox8;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		/// <summary>
		/// tableEVRERO holds the flags suitability, info_conf, risk_warning, branch_warning and
		/// call_client.
		/// </summary>
		private DataColumn dataColumn5;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) { if( components != null ) components.Dispose(); }
			base.Dispose( disposing );
		}

		/// <summary>
		/// SetChildIndex(uiGroupBox1, 0) near the end puts the group box at the front of the
		/// z-order, above the inherited controls.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientAccInfoEVRERO));
			this.dataSetEVRERO = new System.Data.DataSet();
			this.tableEVRERO = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.uiCheckBox7 = new lib.ui.control.UICheckBox();
			this.uiCheckBox6 = new lib.ui.control.UICheckBox();
			this.uiCheckBox1 = new lib.ui.control.UICheckBox();
			this.uiCheckBox8 = new lib.ui.control.UICheckBox();

			((System.ComponentModel.ISupportInitialize)(this.dataSetEVRERO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableEVRERO)).BeginInit();

			this.uiGroupBox1.SuspendLayout();

			this.dataSetEVRERO.Tables.AddRange(new System.Data.DataTable[] {
																			this.tableEVRERO});
			this.tableEVRERO.Columns.AddRange(new System.Data.DataColumn[] {
																			this.dataColumn1,
																			this.dataColumn2,
																			this.dataColumn3,
																			this.dataColumn4,
																			this.dataColumn5});
			this.tableEVRERO.TableName = "table";
			this.dataColumn1.ColumnName = "suitability";
			this.dataColumn2.ColumnName = "info_conf";
			this.dataColumn3.ColumnName = "risk_warning";
			this.dataColumn4.ColumnName = "branch_warning";
			this.dataColumn5.ColumnName = "call_client";
			//
			// uiGroupBox1
			//
			this.uiGroupBox1.Controls.Add(this.uiCheckBox7);
			this.uiGroupBox1.Controls.Add(this.uiCheckBox6);
			this.uiGroupBox1.Controls.Add(this.uiCheckBox1);
			this.uiGroupBox1.Controls.Add(this.uiCheckBox8);
			resources.ApplyResources(this.uiGroupBox1, "uiGroupBox1");
			this.uiGroupBox1.Name = "uiGroupBox1";
			//
			// uiCheckBox7
			//
			resources.ApplyResources(this.uiCheckBox7, "uiCheckBox7");
			this.uiCheckBox7.Name = "uiCheckBox7";
			//
			// uiCheckBox6
			//
			resources.ApplyResources(this.uiCheckBox6, "uiCheckBox6");
			this.uiCheckBox6.Name = "uiCheckBox6";
			//
			// uiCheckBox1
			//
			resources.ApplyResources(this.uiCheckBox1, "uiCheckBox1");
			this.uiCheckBox1.Name = "uiCheckBox1";
			//
			// uiCheckBox8
			//
			resources.ApplyResources(this.uiCheckBox8, "uiCheckBox8");
			this.uiCheckBox8.Name = "uiCheckBox8";
			// 
			// ViewClientAccInfoEVRERO
			// 
			this.Controls.Add(this.uiGroupBox1);
			resources.ApplyResources(this, "$this");
			this.Name = "ViewClientAccInfoEVRERO";
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataSetEVRERO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableEVRERO)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox1.PerformLayout();

		}

		public ViewClientAccInfoEVRERO() {
			// The base constructor runs first and builds the inherited controls, so this only adds
			// the members declared here.
			InitializeComponent();
		}

		#region event
		protected override void btnOtherInfo_Click(object sender, EventArgs e)
		{

		}

		#endregion

		public override void retrieveClientAcc( string a_cacc_id ) {

		}
	}
}
