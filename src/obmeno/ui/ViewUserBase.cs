/*
 * Edits a user's trading-system settings on top of the base user view. These cover managed AE
 * groups, AEs, client accounts and client order groups, trading limits, order-input options,
 * shortcut keys and per-exchange details, each held in a DataTable that the designer adds to the
 * inherited dataSet and binds to controls. The inherited datasetControl drives the work through
 * five event hooks. Clearing a record seeds shortcut and setting defaults, opening one localises
 * limit names, saving checks a web-licence account cap beforehand and drops server and local user
 * caches afterwards, and deleting drops those caches first. initializeUI builds the shortcut
 * editors from a fixed list before the base initialisation runs, then disables or hides parts
 * switched off in MTSClientInfo.CurrentFeature. The resend-password task calls the static
 * resetAndSendPwd, which shows a dialog, issues a temporary password and sends it by e-mail, SMS
 * or both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Runtime.CompilerServices;

using Janus.Windows.GridEX;

using lib.exception;
using lib.util;
using lib.ui.events;
using lib.ui.style;
using lib.ui.appform;
using lib.ui.control;
using lib.info;
using lib.data;
using lib.service;
using lib.security;

using obmeno.info;
using obmeno.order;
using obmeno.cache;

namespace obmeno.ui
{
    /// <summary>
    /// Adds the MTS-specific tabs, the panelMTS strip and the data-set event handlers to the
    /// inherited user view. The base class supplies tabInfo, tableUsers, dataSet and
    /// datasetControl.
    /// </summary>
    public class ViewUserBase : lib.ui.appform.UIViewUser
    {
        private lib.ui.control.UILabel lblAppLevel;
        private lib.ui.control.UICombo comboAppLevel;
        /// <summary>
        /// The user_mts_info table, listed in datasetControl.singleRowTableNames, so handlers read
        /// and write its single row. Most setting combos, the access-all check box and the numeric
        /// spread and mouse-wheel boxes bind to its columns.
        /// </summary>
        private DataTable tableInfo;
        /// <summary>
        /// The user_ae_group rows the user manages, filled through the AE_GROUP lookup. Any
        /// remaining row blocks a web-licence save under the cap and blocks the password resend.
        /// </summary>
        private DataTable tableAEGroup;
        /// <summary>
        /// The user_ae rows the user manages. As with AE groups, any remaining row blocks both the
        /// capped web save and the password resend.
        /// </summary>
        private DataTable tableAE;
        /// <summary>
        /// The user_cacc rows. Each row gets client_acc_id and name from the lookup on gsClientAcc,
        /// and taskResetPwd reads client_acc_id when exactly one row remains.
        /// </summary>
        private DataTable tableCacc;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle3;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle4;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle2;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle6;
        private lib.ui.control.UIGridColumnStyle gsClientAcc;
        private lib.ui.control.UITabControl tabGrpCacc;
        private TabPage tabPage6;
        private lib.ui.control.UIGroupBox uiGroupBox2;
        private lib.ui.control.UIButton btnDelAEGroup;
        private lib.ui.control.UIButton btnAddAEGroup;
        private lib.ui.control.UIGrid gridAEGroup;
        private TabPage tabPage7;
        private lib.ui.control.UIGroupBox uiGroupBox1;
        private lib.ui.control.UIButton btnDeleteAE;
        private lib.ui.control.UIButton btnAddAE;
        private TabPage tabPage8;
        private lib.ui.control.UIGroupBox uiGroupBox3;
        private lib.ui.control.UIGrid gridCacc;
        private lib.ui.control.UIGrid gridAE;
        /// <summary>
        /// Bound to access_all_cacc as a Char column. Ticking it empties the four managed lists and
        /// disables every control tagged ACCESS_CACC.
        /// </summary>
        private lib.ui.control.UICheckBox cbAccessCacc;
        private TabPage pageCacc;
        /// <summary>
        /// Protected so subclasses can reach the settings page, for example to add controls or
        /// remove it.
        /// </summary>
        protected TabPage pageSetting;
        /// <summary>
        /// Holds the approval-level and phone-extension combos. The designer places it directly on
        /// the view, just above tabInfo.
        /// </summary>
        protected lib.ui.control.UIPanel panelMTS;
        private TabPage pageLimit;
        private lib.ui.control.UIGrid gridLimit;
        private lib.ui.control.UIButton btnDeleteLimit;
        private lib.ui.control.UIButton btnAddLimit;
        /// <summary>
        /// The user_limit rows. The approve, reject and alert columns are decimals, and a null cell
        /// is displayed through the column style's nullText of (Unlimited) or (Default).
        /// </summary>
        private DataTable tableLimit;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private lib.ui.control.UIGridColumnStyle gsLimitName;
        private lib.ui.control.UIGridColumnStyle gsLimitApprove;
        private lib.ui.control.UIGridColumnStyle gsLimitReject;
        private DataColumn dataColumn10;
        private lib.ui.control.UIGridColumnStyle gsLimitAlert;
        private lib.ui.control.UIComboYesNoDefault comboShowContact;
        private lib.ui.control.UILabel lblShowContact;
        private lib.ui.control.UIGroupBox uiGroupBox4;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault7;
        private lib.ui.control.UILabel uiLabel19;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault10;
        private lib.ui.control.UILabel lblRetainCacc;
        private lib.ui.control.UILabel lblShowConfirm;
        private lib.ui.control.UIComboYesNoDefault txtAllowCancelReplace;
        private lib.ui.control.UILabel lblAllowCancelReplace;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault9;
        private lib.ui.control.UILabel uiLabel17;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault8;
        private lib.ui.control.UILabel uiLabel16;
        private lib.ui.control.UICombo uiCombo5;
        private lib.ui.control.UICombo uiCombo4;
        private lib.ui.control.UILabel uiLabel28;
        private lib.ui.control.UILabel uiLabel27;
        private lib.ui.control.UICombo uiCombo3;
        private lib.ui.control.UILabel uiLabel18;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault6;
        private lib.ui.control.UILabel uiLabel13;
        private lib.ui.control.UICombo txtExchange;
        private lib.ui.control.UILabel uiLabel12;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault5;
        private lib.ui.control.UILabel uiLabel11;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault4;
        private lib.ui.control.UILabel uiLabel10;
        private lib.ui.control.UICombo uiCombo2;
        private lib.ui.control.UILabel uiLabel15;
        protected lib.ui.control.UIComboYesNoDefault cboYNDAutoSplitOrder;
        private lib.ui.control.UILabel uiLabel9;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault2;
        private lib.ui.control.UILabel uiLabel8;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault1;
        private lib.ui.control.UIComboYesNoDefault comboShowConfirm;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault11;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UICombo uiCombo1;
        private lib.ui.control.UILabel uiLabel3;
        /// <summary>
        /// Added to customTaskActions but disabled in the designer.
        /// </summary>
        private lib.ui.form.UITaskAction uiTaskAction1;
        /// <summary>
        /// Runs taskResetPwd_ActionPerformed. initializeUI hides it when the feature does not allow
        /// e-mailing user passwords.
        /// </summary>
        protected lib.ui.form.UITaskAction taskResendPwd;
        /// <summary>
        /// Filled with ShortcutKeyControlInfo entries by addShortcutControls, in display order. Its
        /// count decides how many layout rows initShortcutControls creates.
        /// </summary>
        IList shortcutKeyControls = new ArrayList();
        /// <summary>
        /// The single-row user_func_shortcut table. The check box and every generated shortcut
        /// editor bind to its columns.
        /// </summary>
        private DataTable tableShortcut;
        protected TabPage pageShortcut;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault12;
        private lib.ui.control.UILabel uiLabel20;
        protected TabPage pageExchange;
        private obmeno.ui.view.ViewUserExchangeDetail viewExchangeInfo;
        /// <summary>
        /// The user_exchange_info table behind viewExchangeInfo. That view treats exchange_code as
        /// the key field.
        /// </summary>
        private DataTable tableExchange;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault13;
        private lib.ui.control.UILabel uiLabel21;
        private lib.ui.control.UITableLayoutPanel tableLayoutPanel;
        private System.ComponentModel.IContainer components;
        private lib.ui.control.UICheckBox cbMoveCursor;
        private lib.ui.control.UIComboYesNoDefault uiComboYesNoDefault14;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UINumericTextBox uiNumericTextBox10;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UILabel uiLabel6;
        private lib.ui.control.UIGroupBox uiGroupBox5;
        private lib.ui.control.UICombo uiCombo7;
        private lib.ui.control.UILabel uiLabel14;
        private lib.ui.control.UINumericTextBox uiNumericTextBox9;
        private lib.ui.control.UILabel uiLabel7;
        private lib.ui.control.UILabel uiLabel22;
        private lib.ui.control.UINumericTextBox uiNumericTextBox11;
        private lib.ui.control.UILabel uiLabel23;
        private lib.ui.control.UICombo uiCombo6;
        private lib.ui.control.UILabel uiLabel24;
        /// <summary>
        /// Starts true. Only assignments made through own_setting are passed on to
        /// viewExchangeInfo.
        /// </summary>
        private bool _own_setting = true;
        private TabPage tabPgManagedClientOrderGroup;
        private lib.ui.control.UIGroupBox uiGroupBox6;
        private lib.ui.control.UIButton btnDeleteClientOrderGroup;
        private lib.ui.control.UIButton btnAddClientOrderGroup;
        private lib.ui.control.UIGrid gridClientOrderGroup;
        private DataTable tableClientOrderGroup;
        private DataColumn dataColGroupCode;
        private DataColumn dataColumn11;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle1;
        private lib.ui.control.UIGridColumnStyle uiGridColumnStyle5;

        /// <summary>
        /// Builds and binds the designer controls only. The shortcut editors are created later, in
        /// initializeUI.
        /// </summary>
        public ViewUserBase()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the container that owns the column styles and task actions. The base
            // call handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUserBase));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout6 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout7 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout8 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout9 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout12 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout10 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout11 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout13 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout14 = new Janus.Windows.GridEX.GridEXLayout();
            this.tableAEGroup = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.uiGridColumnStyle4 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle3 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.tableAE = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageCacc = new System.Windows.Forms.TabPage();
            this.comboShowContact = new lib.ui.control.UIComboYesNoDefault();
            this.tableInfo = new System.Data.DataTable();
            this.tabGrpCacc = new lib.ui.control.UITabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
            this.btnDelAEGroup = new lib.ui.control.UIButton();
            this.btnAddAEGroup = new lib.ui.control.UIButton();
            this.gridAEGroup = new lib.ui.control.UIGrid();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.btnDeleteAE = new lib.ui.control.UIButton();
            this.btnAddAE = new lib.ui.control.UIButton();
            this.gridAE = new lib.ui.control.UIGrid();
            this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.uiGroupBox3 = new lib.ui.control.UIGroupBox();
            this.gridCacc = new lib.ui.control.UIGrid();
            this.tableCacc = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle6 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.tabPgManagedClientOrderGroup = new System.Windows.Forms.TabPage();
            this.uiGroupBox6 = new lib.ui.control.UIGroupBox();
            this.btnDeleteClientOrderGroup = new lib.ui.control.UIButton();
            this.btnAddClientOrderGroup = new lib.ui.control.UIButton();
            this.gridClientOrderGroup = new lib.ui.control.UIGrid();
            this.tableClientOrderGroup = new System.Data.DataTable();
            this.dataColGroupCode = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.uiGridColumnStyle5 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.cbAccessCacc = new lib.ui.control.UICheckBox();
            this.lblShowContact = new lib.ui.control.UILabel();
            this.lblAppLevel = new lib.ui.control.UILabel();
            this.comboAppLevel = new lib.ui.control.UICombo();
            this.pageSetting = new System.Windows.Forms.TabPage();
            this.uiGroupBox5 = new lib.ui.control.UIGroupBox();
            this.uiCombo7 = new lib.ui.control.UICombo();
            this.uiLabel14 = new lib.ui.control.UILabel();
            this.uiGroupBox4 = new lib.ui.control.UIGroupBox();
            this.uiComboYesNoDefault14 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault13 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel21 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault12 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel20 = new lib.ui.control.UILabel();
            this.uiCombo1 = new lib.ui.control.UICombo();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault11 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault7 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel19 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault10 = new lib.ui.control.UIComboYesNoDefault();
            this.lblRetainCacc = new lib.ui.control.UILabel();
            this.lblShowConfirm = new lib.ui.control.UILabel();
            this.txtAllowCancelReplace = new lib.ui.control.UIComboYesNoDefault();
            this.lblAllowCancelReplace = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault9 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel17 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault8 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel16 = new lib.ui.control.UILabel();
            this.uiCombo5 = new lib.ui.control.UICombo();
            this.uiCombo4 = new lib.ui.control.UICombo();
            this.uiLabel28 = new lib.ui.control.UILabel();
            this.uiLabel27 = new lib.ui.control.UILabel();
            this.uiCombo3 = new lib.ui.control.UICombo();
            this.uiLabel18 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault6 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel13 = new lib.ui.control.UILabel();
            this.txtExchange = new lib.ui.control.UICombo();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault5 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault4 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.uiCombo2 = new lib.ui.control.UICombo();
            this.uiLabel15 = new lib.ui.control.UILabel();
            this.cboYNDAutoSplitOrder = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault2 = new lib.ui.control.UIComboYesNoDefault();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiComboYesNoDefault1 = new lib.ui.control.UIComboYesNoDefault();
            this.comboShowConfirm = new lib.ui.control.UIComboYesNoDefault();
            this.panelMTS = new lib.ui.control.UIPanel();
            this.uiCombo6 = new lib.ui.control.UICombo();
            this.uiLabel24 = new lib.ui.control.UILabel();
            this.pageLimit = new System.Windows.Forms.TabPage();
            this.btnDeleteLimit = new lib.ui.control.UIButton();
            this.btnAddLimit = new lib.ui.control.UIButton();
            this.gridLimit = new lib.ui.control.UIGrid();
            this.tableLimit = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.gsLimitName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLimitApprove = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLimitReject = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLimitAlert = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
            this.taskResendPwd = new lib.ui.form.UITaskAction(this.components);
            this.tableShortcut = new System.Data.DataTable();
            this.pageShortcut = new System.Windows.Forms.TabPage();
            this.uiNumericTextBox11 = new lib.ui.control.UINumericTextBox();
            this.uiLabel23 = new lib.ui.control.UILabel();
            this.uiNumericTextBox9 = new lib.ui.control.UINumericTextBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.uiLabel22 = new lib.ui.control.UILabel();
            this.uiNumericTextBox10 = new lib.ui.control.UINumericTextBox();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.cbMoveCursor = new lib.ui.control.UICheckBox();
            this.tableLayoutPanel = new lib.ui.control.UITableLayoutPanel();
            this.pageExchange = new System.Windows.Forms.TabPage();
            this.viewExchangeInfo = new obmeno.ui.view.ViewUserExchangeDetail();
            this.tableExchange = new System.Data.DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.tableUsers)).BeginInit();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAE)).BeginInit();
            this.pageCacc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableInfo)).BeginInit();
            this.tabGrpCacc.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAEGroup)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAE)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCacc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCacc)).BeginInit();
            this.tabPgManagedClientOrderGroup.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridClientOrderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableClientOrderGroup)).BeginInit();
            this.pageSetting.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.panelMTS.SuspendLayout();
            this.pageLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableShortcut)).BeginInit();
            this.pageShortcut.SuspendLayout();
            this.pageExchange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableExchange)).BeginInit();
            this.SuspendLayout();
            // 
            // pageRemark
            // 
            this.pageRemark.Size = new System.Drawing.Size(658, 550);
            this.pageRemark.UseVisualStyleBackColor = true;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.pageCacc);
            this.tabInfo.Controls.Add(this.pageLimit);
            this.tabInfo.Controls.Add(this.pageSetting);
            this.tabInfo.Controls.Add(this.pageShortcut);
            this.tabInfo.Controls.Add(this.pageExchange);
            this.tabInfo.ItemSize = new System.Drawing.Size(115, 18);
            this.tabInfo.Location = new System.Drawing.Point(8, 195);
            this.tabInfo.Size = new System.Drawing.Size(666, 576);
            this.tabInfo.Controls.SetChildIndex(this.pageExchange, 0);
            this.tabInfo.Controls.SetChildIndex(this.pageShortcut, 0);
            this.tabInfo.Controls.SetChildIndex(this.pageSetting, 0);
            this.tabInfo.Controls.SetChildIndex(this.pageLimit, 0);
            this.tabInfo.Controls.SetChildIndex(this.pageCacc, 0);
            this.tabInfo.Controls.SetChildIndex(this.pageRemark, 0);
            // 
            // panelUserSummary
            // 
            this.panelUserSummary.Location = new System.Drawing.Point(4, 30);
            this.panelUserSummary.Size = new System.Drawing.Size(516, 136);
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableAE,
            this.tableAEGroup,
            this.tableCacc,
            this.tableInfo,
            this.tableLimit,
            this.tableShortcut,
            this.tableExchange,
            this.tableClientOrderGroup});
            // 
            // datasetControl
            // 
            this.datasetControl.singleRowTableNames = "user_mts_info,user_func_shortcut";
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            this.datasetControl.DataSetDeleteBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetDeleteBefore);
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.uiTaskAction1,
            this.taskResendPwd});
            // 
            // tableAEGroup
            // 
            this.tableAEGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tableAEGroup.TableName = "user_ae_group";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ae_group_code";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "name";
            // 
            // uiGridColumnStyle4
            // 
            this.uiGridColumnStyle4.headerText = "=AEGroupCode";
            this.uiGridColumnStyle4.key = "ae_group_code";
            // 
            // uiGridColumnStyle3
            // 
            this.uiGridColumnStyle3.headerText = "=Name";
            this.uiGridColumnStyle3.key = "name";
            // 
            // tableAE
            // 
            this.tableAE.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4});
            this.tableAE.TableName = "user_ae";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "ae_code";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "name";
            // 
            // uiGridColumnStyle2
            // 
            this.uiGridColumnStyle2.headerText = "=Name";
            this.uiGridColumnStyle2.key = "name";
            // 
            // pageCacc
            // 
            this.pageCacc.AutoScroll = true;
            this.pageCacc.Controls.Add(this.comboShowContact);
            this.pageCacc.Controls.Add(this.tabGrpCacc);
            this.pageCacc.Controls.Add(this.cbAccessCacc);
            this.pageCacc.Controls.Add(this.lblShowContact);
            this.pageCacc.Location = new System.Drawing.Point(4, 22);
            this.pageCacc.Name = "pageCacc";
            this.pageCacc.Size = new System.Drawing.Size(658, 550);
            this.pageCacc.TabIndex = 4;
            this.pageCacc.Text = "=ManagedCacc";
            this.pageCacc.UseVisualStyleBackColor = true;
            // 
            // comboShowContact
            // 
            this.comboShowContact.bindingDataMember = "show_client_contact";
            this.comboShowContact.bindingDataSource = this.tableInfo;
            this.comboShowContact.Location = new System.Drawing.Point(396, 4);
            this.comboShowContact.Name = "comboShowContact";
            this.comboShowContact.Size = new System.Drawing.Size(104, 21);
            this.comboShowContact.TabIndex = 14;
            // 
            // tableInfo
            // 
            this.tableInfo.TableName = "user_mts_info";
            // 
            // tabGrpCacc
            // 
            this.tabGrpCacc.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabGrpCacc.Controls.Add(this.tabPage6);
            this.tabGrpCacc.Controls.Add(this.tabPage7);
            this.tabGrpCacc.Controls.Add(this.tabPage8);
            this.tabGrpCacc.Controls.Add(this.tabPgManagedClientOrderGroup);
            this.tabGrpCacc.Location = new System.Drawing.Point(8, 35);
            this.tabGrpCacc.Multiline = true;
            this.tabGrpCacc.Name = "tabGrpCacc";
            this.tabGrpCacc.SelectedIndex = 0;
            this.tabGrpCacc.Size = new System.Drawing.Size(635, 427);
            this.tabGrpCacc.TabIndex = 4;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.uiGroupBox2);
            this.tabPage6.Location = new System.Drawing.Point(23, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(608, 419);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "1";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.btnDelAEGroup);
            this.uiGroupBox2.Controls.Add(this.btnAddAEGroup);
            this.uiGroupBox2.Controls.Add(this.gridAEGroup);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(608, 419);
            this.uiGroupBox2.TabIndex = 2;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "=ManagedAEGroup";
            // 
            // btnDelAEGroup
            // 
            this.btnDelAEGroup.imageSize = new System.Drawing.Size(24, 24);
            this.btnDelAEGroup.Location = new System.Drawing.Point(88, 17);
            this.btnDelAEGroup.Name = "btnDelAEGroup";
            this.btnDelAEGroup.Size = new System.Drawing.Size(75, 35);
            this.btnDelAEGroup.TabIndex = 2;
            this.btnDelAEGroup.Tag = "ACCESS_CACC";
            this.btnDelAEGroup.Text = "=Btn.Delete";
            this.btnDelAEGroup.Click += new System.EventHandler(this.btnDelAEGroup_Click);
            // 
            // btnAddAEGroup
            // 
            this.btnAddAEGroup.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddAEGroup.Location = new System.Drawing.Point(8, 17);
            this.btnAddAEGroup.Name = "btnAddAEGroup";
            this.btnAddAEGroup.Size = new System.Drawing.Size(75, 35);
            this.btnAddAEGroup.TabIndex = 1;
            this.btnAddAEGroup.Tag = "ACCESS_CACC";
            this.btnAddAEGroup.Text = "=Btn.Add";
            this.btnAddAEGroup.Click += new System.EventHandler(this.btnAddAEGroup_Click);
            // 
            // gridAEGroup
            // 
            this.gridAEGroup.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridAEGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAEGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridAEGroup.DataSource = this.tableAEGroup;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridAEGroup.DesignTimeLayout = gridEXLayout1;
            this.gridAEGroup.gridAttribute.allowAddNew = false;
            this.gridAEGroup.gridAttribute.allowEdit = false;
            this.gridAEGroup.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.ALL_ROWS;
            this.gridAEGroup.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle4,
            this.uiGridColumnStyle3});
            this.gridAEGroup.Location = new System.Drawing.Point(8, 59);
            this.gridAEGroup.Name = "gridAEGroup";
            this.gridAEGroup.Size = new System.Drawing.Size(592, 354);
            this.gridAEGroup.TabIndex = 0;
            this.gridAEGroup.Tag = "ACCESS_CACC";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.uiGroupBox1);
            this.tabPage7.Location = new System.Drawing.Point(23, 4);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(608, 419);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "2";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Visible = false;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.btnDeleteAE);
            this.uiGroupBox1.Controls.Add(this.btnAddAE);
            this.uiGroupBox1.Controls.Add(this.gridAE);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(608, 419);
            this.uiGroupBox1.TabIndex = 3;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "=ManagedAE";
            // 
            // btnDeleteAE
            // 
            this.btnDeleteAE.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteAE.Location = new System.Drawing.Point(88, 17);
            this.btnDeleteAE.Name = "btnDeleteAE";
            this.btnDeleteAE.Size = new System.Drawing.Size(75, 35);
            this.btnDeleteAE.TabIndex = 2;
            this.btnDeleteAE.Tag = "ACCESS_CACC";
            this.btnDeleteAE.Text = "=Btn.Delete";
            this.btnDeleteAE.Click += new System.EventHandler(this.btnDeleteAE_Click);
            // 
            // btnAddAE
            // 
            this.btnAddAE.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddAE.Location = new System.Drawing.Point(8, 17);
            this.btnAddAE.Name = "btnAddAE";
            this.btnAddAE.Size = new System.Drawing.Size(75, 35);
            this.btnAddAE.TabIndex = 1;
            this.btnAddAE.Tag = "ACCESS_CACC";
            this.btnAddAE.Text = "=Btn.Add";
            this.btnAddAE.Click += new System.EventHandler(this.btnAddAE_Click);
            // 
            // gridAE
            // 
            this.gridAE.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridAE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAE.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridAE.DataSource = this.tableAE;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.gridAE.DesignTimeLayout = gridEXLayout2;
            this.gridAE.gridAttribute.allowAddNew = false;
            this.gridAE.gridAttribute.allowEdit = false;
            this.gridAE.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.ALL_ROWS;
            this.gridAE.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle1,
            this.uiGridColumnStyle2});
            this.gridAE.Location = new System.Drawing.Point(8, 59);
            this.gridAE.Name = "gridAE";
            this.gridAE.Size = new System.Drawing.Size(592, 354);
            this.gridAE.TabIndex = 8;
            this.gridAE.Tag = "ACCESS_CACC";
            // 
            // uiGridColumnStyle1
            // 
            this.uiGridColumnStyle1.headerText = "=AECode";
            this.uiGridColumnStyle1.key = "ae_code";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.uiGroupBox3);
            this.tabPage8.Location = new System.Drawing.Point(23, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(608, 419);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "3";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Visible = false;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.gridCacc);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(608, 419);
            this.uiGroupBox3.TabIndex = 4;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "=ManagedCacc";
            // 
            // gridCacc
            // 
            this.gridCacc.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridCacc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCacc.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridCacc.DataSource = this.tableCacc;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.gridCacc.DesignTimeLayout = gridEXLayout3;
            this.gridCacc.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridCacc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gridCacc.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsClientAcc,
            this.uiGridColumnStyle6});
            this.gridCacc.Location = new System.Drawing.Point(8, 17);
            this.gridCacc.Name = "gridCacc";
            this.gridCacc.Size = new System.Drawing.Size(594, 396);
            this.gridCacc.TabIndex = 0;
            this.gridCacc.Tag = "ACCESS_CACC";
            // 
            // tableCacc
            // 
            this.tableCacc.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.tableCacc.TableName = "user_cacc";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "client_acc_code";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "name";
            // 
            // gsClientAcc
            // 
            this.gsClientAcc.editStyle = lib.ui.control.UIGridColumnEditStyle.FOUR_BUTTONS_WITH_TEXT;
            this.gsClientAcc.headerText = "=ClientAcc";
            this.gsClientAcc.key = "client_acc_code";
            this.gsClientAcc.lookupKey = "CLIENT_ACC";
            this.gsClientAcc.LookupValueUpdated += new lib.ui.events.LookupValueChangedEventHandler(this.gsClientAcc_LookupValueUpdated);
            // 
            // uiGridColumnStyle6
            // 
            this.uiGridColumnStyle6.editStyle = lib.ui.control.UIGridColumnEditStyle.TEXTBOX;
            this.uiGridColumnStyle6.headerText = "=Name";
            this.uiGridColumnStyle6.key = "name";
            // 
            // tabPgManagedClientOrderGroup
            // 
            this.tabPgManagedClientOrderGroup.Controls.Add(this.uiGroupBox6);
            this.tabPgManagedClientOrderGroup.Location = new System.Drawing.Point(23, 4);
            this.tabPgManagedClientOrderGroup.Name = "tabPgManagedClientOrderGroup";
            this.tabPgManagedClientOrderGroup.Size = new System.Drawing.Size(608, 419);
            this.tabPgManagedClientOrderGroup.TabIndex = 3;
            this.tabPgManagedClientOrderGroup.Text = "4";
            this.tabPgManagedClientOrderGroup.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.btnDeleteClientOrderGroup);
            this.uiGroupBox6.Controls.Add(this.btnAddClientOrderGroup);
            this.uiGroupBox6.Controls.Add(this.gridClientOrderGroup);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(608, 419);
            this.uiGroupBox6.TabIndex = 4;
            this.uiGroupBox6.TabStop = false;
            this.uiGroupBox6.Text = "=ManagedClientOrderGroup";
            // 
            // btnDeleteClientOrderGroup
            // 
            this.btnDeleteClientOrderGroup.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteClientOrderGroup.Location = new System.Drawing.Point(88, 17);
            this.btnDeleteClientOrderGroup.Name = "btnDeleteClientOrderGroup";
            this.btnDeleteClientOrderGroup.Size = new System.Drawing.Size(75, 35);
            this.btnDeleteClientOrderGroup.TabIndex = 2;
            this.btnDeleteClientOrderGroup.Tag = "ACCESS_CACC";
            this.btnDeleteClientOrderGroup.Text = "=Btn.Delete";
            this.btnDeleteClientOrderGroup.Click += new System.EventHandler(this.btnDeleteClientOrderGroup_Click);
            // 
            // btnAddClientOrderGroup
            // 
            this.btnAddClientOrderGroup.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddClientOrderGroup.Location = new System.Drawing.Point(8, 17);
            this.btnAddClientOrderGroup.Name = "btnAddClientOrderGroup";
            this.btnAddClientOrderGroup.Size = new System.Drawing.Size(75, 35);
            this.btnAddClientOrderGroup.TabIndex = 1;
            this.btnAddClientOrderGroup.Tag = "ACCESS_CACC";
            this.btnAddClientOrderGroup.Text = "=Btn.Add";
            this.btnAddClientOrderGroup.Click += new System.EventHandler(this.btnAddClientOrderGroup_Click);
            // 
            // gridClientOrderGroup
            // 
            this.gridClientOrderGroup.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridClientOrderGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridClientOrderGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridClientOrderGroup.DataSource = this.tableClientOrderGroup;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.gridClientOrderGroup.DesignTimeLayout = gridEXLayout4;
            this.gridClientOrderGroup.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridClientOrderGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gridClientOrderGroup.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle5,
            this.uiGridColumnStyle2});
            this.gridClientOrderGroup.Location = new System.Drawing.Point(8, 59);
            this.gridClientOrderGroup.Name = "gridClientOrderGroup";
            this.gridClientOrderGroup.Size = new System.Drawing.Size(592, 354);
            this.gridClientOrderGroup.TabIndex = 8;
            this.gridClientOrderGroup.Tag = "ACCESS_CACC";
            // 
            // tableClientOrderGroup
            // 
            this.tableClientOrderGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColGroupCode,
            this.dataColumn11});
            this.tableClientOrderGroup.TableName = "user_client_order_group";
            // 
            // dataColGroupCode
            // 
            this.dataColGroupCode.ColumnName = "group_code";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "name";
            // 
            // uiGridColumnStyle5
            // 
            this.uiGridColumnStyle5.headerText = "=ClientOrderGroup";
            this.uiGridColumnStyle5.key = "group_code";
            // 
            // cbAccessCacc
            // 
            this.cbAccessCacc.bindingDataMember = "access_all_cacc";
            this.cbAccessCacc.bindingDataSource = this.tableInfo;
            this.cbAccessCacc.dataType = lib.info.DataType.Char;
            this.cbAccessCacc.Location = new System.Drawing.Point(8, 4);
            this.cbAccessCacc.Name = "cbAccessCacc";
            this.cbAccessCacc.Size = new System.Drawing.Size(151, 17);
            this.cbAccessCacc.TabIndex = 5;
            this.cbAccessCacc.Text = "=ViewUser.AccessAllCacc";
            this.cbAccessCacc.CheckedChanged += new System.EventHandler(this.cbAccessCacc_CheckedChanged);
            // 
            // lblShowContact
            // 
            this.lblShowContact.Location = new System.Drawing.Point(204, 4);
            this.lblShowContact.Name = "lblShowContact";
            this.lblShowContact.Size = new System.Drawing.Size(188, 25);
            this.lblShowContact.TabIndex = 15;
            this.lblShowContact.Text = "=ViewSystemSetting.ShowClientContact";
            // 
            // lblAppLevel
            // 
            this.lblAppLevel.Location = new System.Drawing.Point(4, 0);
            this.lblAppLevel.Name = "lblAppLevel";
            this.lblAppLevel.Size = new System.Drawing.Size(84, 25);
            this.lblAppLevel.TabIndex = 6;
            this.lblAppLevel.Text = "=ApprovalLevel";
            // 
            // comboAppLevel
            // 
            this.comboAppLevel.BackColor = System.Drawing.SystemColors.Window;
            this.comboAppLevel.bindingDataMember = "approval_level";
            this.comboAppLevel.bindingDataSource = this.tableInfo;
            this.comboAppLevel.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout13.LayoutString = resources.GetString("gridEXLayout13.LayoutString");
            this.comboAppLevel.DesignTimeLayout = gridEXLayout13;
            this.comboAppLevel.DisplayMember = "";
            this.comboAppLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboAppLevel.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboAppLevel.Location = new System.Drawing.Point(92, 0);
            this.comboAppLevel.lookupKey = "APPROVAL_LEVEL";
            this.comboAppLevel.Name = "comboAppLevel";
            this.comboAppLevel.Size = new System.Drawing.Size(96, 20);
            this.comboAppLevel.TabIndex = 7;
            this.comboAppLevel.ValueMember = "";
            // 
            // pageSetting
            // 
            this.pageSetting.AutoScroll = true;
            this.pageSetting.Controls.Add(this.uiGroupBox5);
            this.pageSetting.Controls.Add(this.uiGroupBox4);
            this.pageSetting.Location = new System.Drawing.Point(4, 22);
            this.pageSetting.Name = "pageSetting";
            this.pageSetting.Size = new System.Drawing.Size(658, 550);
            this.pageSetting.TabIndex = 5;
            this.pageSetting.Text = "=Setting";
            this.pageSetting.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.uiCombo7);
            this.uiGroupBox5.Controls.Add(this.uiLabel14);
            this.uiGroupBox5.Location = new System.Drawing.Point(8, 419);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(628, 51);
            this.uiGroupBox5.TabIndex = 13;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "=ViewSystemSetting.OrderJournal";
            // 
            // uiCombo7
            // 
            this.uiCombo7.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo7.bindingDataMember = "order_journal_acc_port";
            this.uiCombo7.bindingDataSource = this.tableInfo;
            this.uiCombo7.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo7.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout6.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
            this.uiCombo7.DesignTimeLayout = gridEXLayout6;
            this.uiCombo7.DisplayMember = "";
            this.uiCombo7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo7.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo7.Location = new System.Drawing.Point(276, 16);
            this.uiCombo7.lookupCondition = "OJ_PORT";
            this.uiCombo7.lookupKey = "SYS_LOOKUP";
            this.uiCombo7.Name = "uiCombo7";
            this.uiCombo7.showNullForDefaultInList = true;
            this.uiCombo7.Size = new System.Drawing.Size(204, 20);
            this.uiCombo7.TabIndex = 1;
            this.uiCombo7.Tag = "";
            this.uiCombo7.ValueMember = "";
            // 
            // uiLabel14
            // 
            this.uiLabel14.AutoSize = true;
            this.uiLabel14.Location = new System.Drawing.Point(72, 20);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(203, 13);
            this.uiLabel14.TabIndex = 0;
            this.uiLabel14.Text = "=ViewSystemSetting.OJShowAccPortfolio";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault14);
            this.uiGroupBox4.Controls.Add(this.uiLabel4);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault13);
            this.uiGroupBox4.Controls.Add(this.uiLabel21);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault12);
            this.uiGroupBox4.Controls.Add(this.uiLabel20);
            this.uiGroupBox4.Controls.Add(this.uiCombo1);
            this.uiGroupBox4.Controls.Add(this.uiLabel3);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault11);
            this.uiGroupBox4.Controls.Add(this.uiLabel2);
            this.uiGroupBox4.Controls.Add(this.uiLabel1);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault7);
            this.uiGroupBox4.Controls.Add(this.uiLabel19);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault10);
            this.uiGroupBox4.Controls.Add(this.lblRetainCacc);
            this.uiGroupBox4.Controls.Add(this.lblShowConfirm);
            this.uiGroupBox4.Controls.Add(this.txtAllowCancelReplace);
            this.uiGroupBox4.Controls.Add(this.lblAllowCancelReplace);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault9);
            this.uiGroupBox4.Controls.Add(this.uiLabel17);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault8);
            this.uiGroupBox4.Controls.Add(this.uiLabel16);
            this.uiGroupBox4.Controls.Add(this.uiCombo5);
            this.uiGroupBox4.Controls.Add(this.uiCombo4);
            this.uiGroupBox4.Controls.Add(this.uiLabel28);
            this.uiGroupBox4.Controls.Add(this.uiLabel27);
            this.uiGroupBox4.Controls.Add(this.uiCombo3);
            this.uiGroupBox4.Controls.Add(this.uiLabel18);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault6);
            this.uiGroupBox4.Controls.Add(this.uiLabel13);
            this.uiGroupBox4.Controls.Add(this.txtExchange);
            this.uiGroupBox4.Controls.Add(this.uiLabel12);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault5);
            this.uiGroupBox4.Controls.Add(this.uiLabel11);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault4);
            this.uiGroupBox4.Controls.Add(this.uiLabel10);
            this.uiGroupBox4.Controls.Add(this.uiCombo2);
            this.uiGroupBox4.Controls.Add(this.uiLabel15);
            this.uiGroupBox4.Controls.Add(this.cboYNDAutoSplitOrder);
            this.uiGroupBox4.Controls.Add(this.uiLabel9);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault2);
            this.uiGroupBox4.Controls.Add(this.uiLabel8);
            this.uiGroupBox4.Controls.Add(this.uiComboYesNoDefault1);
            this.uiGroupBox4.Controls.Add(this.comboShowConfirm);
            this.uiGroupBox4.Location = new System.Drawing.Point(8, 9);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(628, 404);
            this.uiGroupBox4.TabIndex = 11;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "=ViewSystemSetting.OrderInput";
            // 
            // uiComboYesNoDefault14
            // 
            this.uiComboYesNoDefault14.bindingDataMember = "self_approval";
            this.uiComboYesNoDefault14.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault14.FormattingEnabled = true;
            this.uiComboYesNoDefault14.Location = new System.Drawing.Point(543, 229);
            this.uiComboYesNoDefault14.Name = "uiComboYesNoDefault14";
            this.uiComboYesNoDefault14.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault14.TabIndex = 133;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(378, 228);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(161, 23);
            this.uiLabel4.TabIndex = 132;
            this.uiLabel4.Text = "=ViewSystemSetting.SelfApproval";
            // 
            // uiComboYesNoDefault13
            // 
            this.uiComboYesNoDefault13.bindingDataMember = "disable_field_validation";
            this.uiComboYesNoDefault13.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault13.Location = new System.Drawing.Point(276, 204);
            this.uiComboYesNoDefault13.Name = "uiComboYesNoDefault13";
            this.uiComboYesNoDefault13.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault13.TabIndex = 131;
            // 
            // uiLabel21
            // 
            this.uiLabel21.Location = new System.Drawing.Point(13, 204);
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Size = new System.Drawing.Size(257, 25);
            this.uiLabel21.TabIndex = 130;
            this.uiLabel21.Text = "=ViewSystemSetting.NoFieldValidate";
            // 
            // uiComboYesNoDefault12
            // 
            this.uiComboYesNoDefault12.bindingDataMember = "change_bs_backcolor";
            this.uiComboYesNoDefault12.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault12.Location = new System.Drawing.Point(276, 152);
            this.uiComboYesNoDefault12.Name = "uiComboYesNoDefault12";
            this.uiComboYesNoDefault12.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault12.TabIndex = 129;
            // 
            // uiLabel20
            // 
            this.uiLabel20.Location = new System.Drawing.Point(10, 152);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(260, 25);
            this.uiLabel20.TabIndex = 128;
            this.uiLabel20.Text = "=ViewSystemSetting.ChangeBSBackColor";
            // 
            // uiCombo1
            // 
            this.uiCombo1.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo1.bindingDataMember = "order_journal_right_func";
            this.uiCombo1.bindingDataSource = this.tableInfo;
            this.uiCombo1.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout7.LayoutString = resources.GetString("gridEXLayout7.LayoutString");
            this.uiCombo1.DesignTimeLayout = gridEXLayout7;
            this.uiCombo1.DisplayMember = "";
            this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo1.Location = new System.Drawing.Point(276, 360);
            this.uiCombo1.lookupCondition = "OJ_RFUNC";
            this.uiCombo1.lookupKey = "SYS_LOOKUP";
            this.uiCombo1.Name = "uiCombo1";
            this.uiCombo1.showNullForDefaultInList = true;
            this.uiCombo1.Size = new System.Drawing.Size(204, 20);
            this.uiCombo1.TabIndex = 127;
            this.uiCombo1.Tag = "";
            this.uiCombo1.ValueMember = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(24, 363);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(248, 17);
            this.uiLabel3.TabIndex = 126;
            this.uiLabel3.Text = "=ViewSystemSetting.OJRightFunc";
            // 
            // uiComboYesNoDefault11
            // 
            this.uiComboYesNoDefault11.bindingDataMember = "disallow_increase_qty";
            this.uiComboYesNoDefault11.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault11.Location = new System.Drawing.Point(543, 204);
            this.uiComboYesNoDefault11.Name = "uiComboYesNoDefault11";
            this.uiComboYesNoDefault11.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault11.TabIndex = 125;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(354, 204);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(183, 25);
            this.uiLabel2.TabIndex = 124;
            this.uiLabel2.Text = "=ViewSystemSetting.DisallowIncreaseQty";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(11, 46);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(261, 25);
            this.uiLabel1.TabIndex = 122;
            this.uiLabel1.Text = "=ViewSystemSetting.ShowCancelConfirmBox";
            // 
            // uiComboYesNoDefault7
            // 
            this.uiComboYesNoDefault7.bindingDataMember = "confirm_cancel_order";
            this.uiComboYesNoDefault7.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault7.Location = new System.Drawing.Point(276, 48);
            this.uiComboYesNoDefault7.Name = "uiComboYesNoDefault7";
            this.uiComboYesNoDefault7.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault7.TabIndex = 123;
            // 
            // uiLabel19
            // 
            this.uiLabel19.Location = new System.Drawing.Point(349, 46);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(188, 25);
            this.uiLabel19.TabIndex = 120;
            this.uiLabel19.Text = "=ViewSystemSetting.PwdConfirmInput";
            // 
            // uiComboYesNoDefault10
            // 
            this.uiComboYesNoDefault10.bindingDataMember = "pwd_confirm_order_input";
            this.uiComboYesNoDefault10.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault10.Location = new System.Drawing.Point(543, 48);
            this.uiComboYesNoDefault10.Name = "uiComboYesNoDefault10";
            this.uiComboYesNoDefault10.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault10.TabIndex = 121;
            // 
            // lblRetainCacc
            // 
            this.lblRetainCacc.Location = new System.Drawing.Point(8, 74);
            this.lblRetainCacc.Name = "lblRetainCacc";
            this.lblRetainCacc.Size = new System.Drawing.Size(264, 25);
            this.lblRetainCacc.TabIndex = 12;
            this.lblRetainCacc.Text = "=ViewSystemSetting.RetainCaccCode";
            // 
            // lblShowConfirm
            // 
            this.lblShowConfirm.Location = new System.Drawing.Point(8, 20);
            this.lblShowConfirm.Name = "lblShowConfirm";
            this.lblShowConfirm.Size = new System.Drawing.Size(264, 25);
            this.lblShowConfirm.TabIndex = 11;
            this.lblShowConfirm.Text = "=ViewSystemSetting.ShowConfirmBox";
            // 
            // txtAllowCancelReplace
            // 
            this.txtAllowCancelReplace.bindingDataMember = "allow_cancel_replace";
            this.txtAllowCancelReplace.bindingDataSource = this.tableInfo;
            this.txtAllowCancelReplace.Location = new System.Drawing.Point(276, 178);
            this.txtAllowCancelReplace.Name = "txtAllowCancelReplace";
            this.txtAllowCancelReplace.Size = new System.Drawing.Size(72, 21);
            this.txtAllowCancelReplace.TabIndex = 119;
            // 
            // lblAllowCancelReplace
            // 
            this.lblAllowCancelReplace.Location = new System.Drawing.Point(8, 178);
            this.lblAllowCancelReplace.Name = "lblAllowCancelReplace";
            this.lblAllowCancelReplace.Size = new System.Drawing.Size(264, 25);
            this.lblAllowCancelReplace.TabIndex = 118;
            this.lblAllowCancelReplace.Text = "=ViewSystemSetting.AllowCancelReplace";
            // 
            // uiComboYesNoDefault9
            // 
            this.uiComboYesNoDefault9.bindingDataMember = "retain_price";
            this.uiComboYesNoDefault9.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault9.Location = new System.Drawing.Point(543, 100);
            this.uiComboYesNoDefault9.Name = "uiComboYesNoDefault9";
            this.uiComboYesNoDefault9.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault9.TabIndex = 117;
            // 
            // uiLabel17
            // 
            this.uiLabel17.Location = new System.Drawing.Point(354, 100);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(183, 25);
            this.uiLabel17.TabIndex = 116;
            this.uiLabel17.Text = "=ViewSystemSetting.RetainPrice";
            // 
            // uiComboYesNoDefault8
            // 
            this.uiComboYesNoDefault8.bindingDataMember = "retain_product_code";
            this.uiComboYesNoDefault8.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault8.Location = new System.Drawing.Point(543, 74);
            this.uiComboYesNoDefault8.Name = "uiComboYesNoDefault8";
            this.uiComboYesNoDefault8.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault8.TabIndex = 115;
            // 
            // uiLabel16
            // 
            this.uiLabel16.Location = new System.Drawing.Point(354, 74);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(183, 25);
            this.uiLabel16.TabIndex = 114;
            this.uiLabel16.Text = "=ViewSystemSetting.RetainProductCode";
            // 
            // uiCombo5
            // 
            this.uiCombo5.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo5.bindingDataMember = "order_journal_func";
            this.uiCombo5.bindingDataSource = this.tableInfo;
            this.uiCombo5.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo5.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout8.LayoutString = resources.GetString("gridEXLayout8.LayoutString");
            this.uiCombo5.DesignTimeLayout = gridEXLayout8;
            this.uiCombo5.DisplayMember = "";
            this.uiCombo5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo5.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo5.Location = new System.Drawing.Point(276, 334);
            this.uiCombo5.lookupCondition = "OJ_FUNC";
            this.uiCombo5.lookupKey = "SYS_LOOKUP";
            this.uiCombo5.Name = "uiCombo5";
            this.uiCombo5.showNullForDefaultInList = true;
            this.uiCombo5.Size = new System.Drawing.Size(204, 20);
            this.uiCombo5.TabIndex = 113;
            this.uiCombo5.Tag = "";
            this.uiCombo5.ValueMember = "";
            // 
            // uiCombo4
            // 
            this.uiCombo4.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo4.bindingDataMember = "portfolio_auto_fill_target";
            this.uiCombo4.bindingDataSource = this.tableInfo;
            this.uiCombo4.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo4.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout9.LayoutString = resources.GetString("gridEXLayout9.LayoutString");
            this.uiCombo4.DesignTimeLayout = gridEXLayout9;
            this.uiCombo4.DisplayMember = "";
            this.uiCombo4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo4.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo4.Location = new System.Drawing.Point(276, 308);
            this.uiCombo4.lookupCondition = "PORT_FILL";
            this.uiCombo4.lookupKey = "SYS_LOOKUP";
            this.uiCombo4.Name = "uiCombo4";
            this.uiCombo4.showNullForDefaultInList = true;
            this.uiCombo4.Size = new System.Drawing.Size(204, 20);
            this.uiCombo4.TabIndex = 112;
            this.uiCombo4.Tag = "";
            this.uiCombo4.ValueMember = "";
            // 
            // uiLabel28
            // 
            this.uiLabel28.Location = new System.Drawing.Point(24, 338);
            this.uiLabel28.Name = "uiLabel28";
            this.uiLabel28.Size = new System.Drawing.Size(248, 17);
            this.uiLabel28.TabIndex = 111;
            this.uiLabel28.Text = "=ViewSystemSetting.OJFunc";
            // 
            // uiLabel27
            // 
            this.uiLabel27.Location = new System.Drawing.Point(8, 312);
            this.uiLabel27.Name = "uiLabel27";
            this.uiLabel27.Size = new System.Drawing.Size(264, 17);
            this.uiLabel27.TabIndex = 110;
            this.uiLabel27.Text = "=ViewSystemSetting.PortAutoFillTarget";
            // 
            // uiCombo3
            // 
            this.uiCombo3.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo3.bindingDataMember = "oi_auto_fill_target";
            this.uiCombo3.bindingDataSource = this.tableInfo;
            this.uiCombo3.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo3.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout10.LayoutString = resources.GetString("gridEXLayout10.LayoutString");
            this.uiCombo3.DesignTimeLayout = gridEXLayout10;
            this.uiCombo3.DisplayMember = "";
            this.uiCombo3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo3.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo3.Location = new System.Drawing.Point(276, 282);
            this.uiCombo3.lookupCondition = "OI_FILL";
            this.uiCombo3.lookupKey = "SYS_LOOKUP";
            this.uiCombo3.Name = "uiCombo3";
            this.uiCombo3.showNullForDefaultInList = true;
            this.uiCombo3.Size = new System.Drawing.Size(204, 20);
            this.uiCombo3.TabIndex = 109;
            this.uiCombo3.Tag = "";
            this.uiCombo3.ValueMember = "";
            // 
            // uiLabel18
            // 
            this.uiLabel18.Location = new System.Drawing.Point(8, 286);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(264, 17);
            this.uiLabel18.TabIndex = 108;
            this.uiLabel18.Text = "=ViewSystemSetting.OIAutoFillTarget";
            // 
            // uiComboYesNoDefault6
            // 
            this.uiComboYesNoDefault6.bindingDataMember = "retain_qty";
            this.uiComboYesNoDefault6.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault6.Location = new System.Drawing.Point(543, 126);
            this.uiComboYesNoDefault6.Name = "uiComboYesNoDefault6";
            this.uiComboYesNoDefault6.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault6.TabIndex = 107;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(354, 126);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(183, 25);
            this.uiLabel13.TabIndex = 106;
            this.uiLabel13.Text = "=ViewSystemSetting.RetainQty";
            // 
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.bindingDataMember = "default_exchange_code";
            this.txtExchange.bindingDataSource = this.tableInfo;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout11.LayoutString = resources.GetString("gridEXLayout11.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout11;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtExchange.Location = new System.Drawing.Point(276, 230);
            this.txtExchange.lookupKey = "EXCHANGE";
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(96, 20);
            this.txtExchange.TabIndex = 105;
            this.txtExchange.Tag = "";
            this.txtExchange.ValueMember = "";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(8, 234);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(264, 17);
            this.uiLabel12.TabIndex = 104;
            this.uiLabel12.Text = "=ViewSystemSetting.DefaultExchange";
            // 
            // uiComboYesNoDefault5
            // 
            this.uiComboYesNoDefault5.bindingDataMember = "retain_bs";
            this.uiComboYesNoDefault5.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault5.Location = new System.Drawing.Point(276, 126);
            this.uiComboYesNoDefault5.Name = "uiComboYesNoDefault5";
            this.uiComboYesNoDefault5.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault5.TabIndex = 103;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(8, 126);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(264, 25);
            this.uiLabel11.TabIndex = 102;
            this.uiLabel11.Text = "=ViewSystemSetting.RetainBS";
            // 
            // uiComboYesNoDefault4
            // 
            this.uiComboYesNoDefault4.bindingDataMember = "retain_order_type";
            this.uiComboYesNoDefault4.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault4.Location = new System.Drawing.Point(276, 100);
            this.uiComboYesNoDefault4.Name = "uiComboYesNoDefault4";
            this.uiComboYesNoDefault4.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault4.TabIndex = 101;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 100);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(264, 25);
            this.uiLabel10.TabIndex = 100;
            this.uiLabel10.Text = "=ViewSystemSetting.RetainOrderType";
            // 
            // uiCombo2
            // 
            this.uiCombo2.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo2.bindingDataMember = "pf_auto_fill_target";
            this.uiCombo2.bindingDataSource = this.tableInfo;
            this.uiCombo2.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo2.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout12.LayoutString = resources.GetString("gridEXLayout12.LayoutString");
            this.uiCombo2.DesignTimeLayout = gridEXLayout12;
            this.uiCombo2.DisplayMember = "";
            this.uiCombo2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo2.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo2.Location = new System.Drawing.Point(276, 256);
            this.uiCombo2.lookupCondition = "PF_FILL";
            this.uiCombo2.lookupKey = "SYS_LOOKUP";
            this.uiCombo2.Name = "uiCombo2";
            this.uiCombo2.showNullForDefaultInList = true;
            this.uiCombo2.Size = new System.Drawing.Size(204, 20);
            this.uiCombo2.TabIndex = 99;
            this.uiCombo2.Tag = "";
            this.uiCombo2.ValueMember = "";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(8, 256);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(264, 25);
            this.uiLabel15.TabIndex = 98;
            this.uiLabel15.Text = "=ViewSystemSetting.AutoFillTarget";
            // 
            // cboYNDAutoSplitOrder
            // 
            this.cboYNDAutoSplitOrder.bindingDataMember = "auto_split_order";
            this.cboYNDAutoSplitOrder.bindingDataSource = this.tableInfo;
            this.cboYNDAutoSplitOrder.Location = new System.Drawing.Point(543, 178);
            this.cboYNDAutoSplitOrder.Name = "cboYNDAutoSplitOrder";
            this.cboYNDAutoSplitOrder.Size = new System.Drawing.Size(72, 21);
            this.cboYNDAutoSplitOrder.TabIndex = 18;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(351, 178);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(188, 25);
            this.uiLabel9.TabIndex = 17;
            this.uiLabel9.Text = "=ViewSystemSetting.AutoSplitOrder";
            // 
            // uiComboYesNoDefault2
            // 
            this.uiComboYesNoDefault2.bindingDataMember = "auto_show_price";
            this.uiComboYesNoDefault2.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault2.Location = new System.Drawing.Point(543, 152);
            this.uiComboYesNoDefault2.Name = "uiComboYesNoDefault2";
            this.uiComboYesNoDefault2.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault2.TabIndex = 16;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(351, 152);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(188, 25);
            this.uiLabel8.TabIndex = 15;
            this.uiLabel8.Text = "=ViewSystemSetting.AutoShowPrice";
            // 
            // uiComboYesNoDefault1
            // 
            this.uiComboYesNoDefault1.bindingDataMember = "retain_cacc_code";
            this.uiComboYesNoDefault1.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault1.Location = new System.Drawing.Point(276, 74);
            this.uiComboYesNoDefault1.Name = "uiComboYesNoDefault1";
            this.uiComboYesNoDefault1.Size = new System.Drawing.Size(72, 21);
            this.uiComboYesNoDefault1.TabIndex = 14;
            // 
            // comboShowConfirm
            // 
            this.comboShowConfirm.bindingDataMember = "confirm_new_order";
            this.comboShowConfirm.bindingDataSource = this.tableInfo;
            this.comboShowConfirm.Location = new System.Drawing.Point(276, 22);
            this.comboShowConfirm.Name = "comboShowConfirm";
            this.comboShowConfirm.Size = new System.Drawing.Size(72, 21);
            this.comboShowConfirm.TabIndex = 13;
            // 
            // panelMTS
            // 
            this.panelMTS.Controls.Add(this.uiCombo6);
            this.panelMTS.Controls.Add(this.uiLabel24);
            this.panelMTS.Controls.Add(this.comboAppLevel);
            this.panelMTS.Controls.Add(this.lblAppLevel);
            this.panelMTS.Location = new System.Drawing.Point(5, 169);
            this.panelMTS.Name = "panelMTS";
            this.panelMTS.Size = new System.Drawing.Size(516, 26);
            this.panelMTS.TabIndex = 15;
            // 
            // uiCombo6
            // 
            this.uiCombo6.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo6.bindingDataMember = "phone_ext_no";
            this.uiCombo6.bindingDataSource = this.tableInfo;
            this.uiCombo6.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout14.LayoutString = resources.GetString("gridEXLayout14.LayoutString");
            this.uiCombo6.DesignTimeLayout = gridEXLayout14;
            this.uiCombo6.DisplayMember = "";
            this.uiCombo6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo6.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.uiCombo6.Location = new System.Drawing.Point(308, 0);
            this.uiCombo6.lookupCondition = "USER_PHONE_EXT";
            this.uiCombo6.lookupKey = "CODE_TABLE";
            this.uiCombo6.Name = "uiCombo6";
            this.uiCombo6.Size = new System.Drawing.Size(200, 20);
            this.uiCombo6.TabIndex = 9;
            this.uiCombo6.valueInList = false;
            this.uiCombo6.ValueMember = "";
            // 
            // uiLabel24
            // 
            this.uiLabel24.Location = new System.Drawing.Point(220, 0);
            this.uiLabel24.Name = "uiLabel24";
            this.uiLabel24.Size = new System.Drawing.Size(84, 25);
            this.uiLabel24.TabIndex = 8;
            this.uiLabel24.Text = "=PhoneExtNo";
            // 
            // pageLimit
            // 
            this.pageLimit.AutoScroll = true;
            this.pageLimit.Controls.Add(this.btnDeleteLimit);
            this.pageLimit.Controls.Add(this.btnAddLimit);
            this.pageLimit.Controls.Add(this.gridLimit);
            this.pageLimit.Location = new System.Drawing.Point(4, 22);
            this.pageLimit.Name = "pageLimit";
            this.pageLimit.Size = new System.Drawing.Size(658, 550);
            this.pageLimit.TabIndex = 6;
            this.pageLimit.Text = "=TradingLimit";
            this.pageLimit.UseVisualStyleBackColor = true;
            // 
            // btnDeleteLimit
            // 
            this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteLimit.Location = new System.Drawing.Point(85, 4);
            this.btnDeleteLimit.Name = "btnDeleteLimit";
            this.btnDeleteLimit.Size = new System.Drawing.Size(75, 35);
            this.btnDeleteLimit.TabIndex = 19;
            this.btnDeleteLimit.Text = "=Btn.Delete";
            this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);
            // 
            // btnAddLimit
            // 
            this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddLimit.Location = new System.Drawing.Point(5, 4);
            this.btnAddLimit.Name = "btnAddLimit";
            this.btnAddLimit.Size = new System.Drawing.Size(75, 35);
            this.btnAddLimit.TabIndex = 18;
            this.btnAddLimit.Text = "=Btn.Add";
            this.btnAddLimit.Click += new System.EventHandler(this.btnAddLimit_Click);
            // 
            // gridLimit
            // 
            this.gridLimit.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridLimit.DataSource = this.tableLimit;
            gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
            this.gridLimit.DesignTimeLayout = gridEXLayout5;
            this.gridLimit.gridAttribute.allowAddNew = false;
            this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsLimitName,
            this.gsLimitApprove,
            this.gsLimitReject,
            this.gsLimitAlert});
            this.gridLimit.Location = new System.Drawing.Point(5, 46);
            this.gridLimit.Name = "gridLimit";
            this.gridLimit.Size = new System.Drawing.Size(639, 423);
            this.gridLimit.TabIndex = 0;
            // 
            // tableLimit
            // 
            this.tableLimit.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
            this.tableLimit.TableName = "user_limit";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "name";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "approve_limit";
            this.dataColumn8.DataType = typeof(decimal);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "reject_limit";
            this.dataColumn9.DataType = typeof(decimal);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "alert_limit";
            this.dataColumn10.DataType = typeof(decimal);
            // 
            // gsLimitName
            // 
            this.gsLimitName.editStyle = lib.ui.control.UIGridColumnEditStyle.TEXTBOX;
            this.gsLimitName.headerText = "=Name";
            this.gsLimitName.key = "name";
            // 
            // gsLimitApprove
            // 
            this.gsLimitApprove.dataType = lib.info.DataType.Money;
            this.gsLimitApprove.formatString = "#,##0.##";
            this.gsLimitApprove.headerText = "=NeedApproveIfGreaterThan";
            this.gsLimitApprove.key = "approve_limit";
            this.gsLimitApprove.nullText = "=(Unlimited)";
            // 
            // gsLimitReject
            // 
            this.gsLimitReject.dataType = lib.info.DataType.Money;
            this.gsLimitReject.formatString = "#,##0.##";
            this.gsLimitReject.headerText = "=RejectIfGreaterThan";
            this.gsLimitReject.key = "reject_limit";
            this.gsLimitReject.nullText = "=(Unlimited)";
            // 
            // gsLimitAlert
            // 
            this.gsLimitAlert.dataType = lib.info.DataType.Money;
            this.gsLimitAlert.formatString = "#,##0.##";
            this.gsLimitAlert.headerText = "=AlertIfGreaterThan";
            this.gsLimitAlert.key = "alert_limit";
            this.gsLimitAlert.nullText = "=(Default)";
            // 
            // uiTaskAction1
            // 
            this.uiTaskAction1.enabled = false;
            // 
            // taskResendPwd
            // 
            this.taskResendPwd.imageName = "email.ico";
            this.taskResendPwd.toolTipText = "=ViewUser.ResendPwdToClient";
            this.taskResendPwd.ActionPerformed += new System.EventHandler(this.taskResetPwd_ActionPerformed);
            // 
            // tableShortcut
            // 
            this.tableShortcut.TableName = "user_func_shortcut";
            // 
            // pageShortcut
            // 
            this.pageShortcut.AutoScroll = true;
            this.pageShortcut.Controls.Add(this.uiNumericTextBox11);
            this.pageShortcut.Controls.Add(this.uiLabel23);
            this.pageShortcut.Controls.Add(this.uiNumericTextBox9);
            this.pageShortcut.Controls.Add(this.uiLabel7);
            this.pageShortcut.Controls.Add(this.uiLabel22);
            this.pageShortcut.Controls.Add(this.uiNumericTextBox10);
            this.pageShortcut.Controls.Add(this.uiLabel5);
            this.pageShortcut.Controls.Add(this.uiLabel6);
            this.pageShortcut.Controls.Add(this.cbMoveCursor);
            this.pageShortcut.Controls.Add(this.tableLayoutPanel);
            this.pageShortcut.Location = new System.Drawing.Point(4, 22);
            this.pageShortcut.Name = "pageShortcut";
            this.pageShortcut.Padding = new System.Windows.Forms.Padding(3);
            this.pageShortcut.Size = new System.Drawing.Size(658, 550);
            this.pageShortcut.TabIndex = 7;
            this.pageShortcut.Text = "=ShortcutKey";
            this.pageShortcut.UseVisualStyleBackColor = true;
            // 
            // uiNumericTextBox11
            // 
            this.uiNumericTextBox11.bindingDataMember = "mouse_wheel_change_qty";
            this.uiNumericTextBox11.bindingDataSource = this.tableInfo;
            this.uiNumericTextBox11.DecimalDigits = 0;
            this.uiNumericTextBox11.Location = new System.Drawing.Point(588, 33);
            this.uiNumericTextBox11.Name = "uiNumericTextBox11";
            this.uiNumericTextBox11.Size = new System.Drawing.Size(45, 20);
            this.uiNumericTextBox11.TabIndex = 183;
            this.uiNumericTextBox11.Text = "0";
            this.uiNumericTextBox11.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox11.WordWrap = false;
            // 
            // uiLabel23
            // 
            this.uiLabel23.Location = new System.Drawing.Point(361, 31);
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Size = new System.Drawing.Size(226, 23);
            this.uiLabel23.TabIndex = 182;
            this.uiLabel23.Text = "=ViewSystemSetting.MouseWheelChangeQty";
            // 
            // uiNumericTextBox9
            // 
            this.uiNumericTextBox9.bindingDataMember = "mouse_wheel_change_price";
            this.uiNumericTextBox9.bindingDataSource = this.tableInfo;
            this.uiNumericTextBox9.DecimalDigits = 0;
            this.uiNumericTextBox9.Location = new System.Drawing.Point(215, 33);
            this.uiNumericTextBox9.Name = "uiNumericTextBox9";
            this.uiNumericTextBox9.Size = new System.Drawing.Size(45, 20);
            this.uiNumericTextBox9.TabIndex = 181;
            this.uiNumericTextBox9.Text = "0";
            this.uiNumericTextBox9.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox9.WordWrap = false;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(266, 31);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(89, 23);
            this.uiLabel7.TabIndex = 180;
            this.uiLabel7.Text = "=PriceSpread";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel22
            // 
            this.uiLabel22.Location = new System.Drawing.Point(0, 31);
            this.uiLabel22.Name = "uiLabel22";
            this.uiLabel22.Size = new System.Drawing.Size(213, 23);
            this.uiLabel22.TabIndex = 179;
            this.uiLabel22.Text = "=ViewSystemSetting.MouseWheelChangePrice";
            // 
            // uiNumericTextBox10
            // 
            this.uiNumericTextBox10.bindingDataMember = "market_order_spread_count";
            this.uiNumericTextBox10.bindingDataSource = this.tableInfo;
            this.uiNumericTextBox10.DecimalDigits = 0;
            this.uiNumericTextBox10.Location = new System.Drawing.Point(498, 7);
            this.uiNumericTextBox10.Name = "uiNumericTextBox10";
            this.uiNumericTextBox10.Size = new System.Drawing.Size(45, 20);
            this.uiNumericTextBox10.TabIndex = 178;
            this.uiNumericTextBox10.Text = "0";
            this.uiNumericTextBox10.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox10.WordWrap = false;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(549, 4);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(84, 23);
            this.uiLabel5.TabIndex = 177;
            this.uiLabel5.Text = "=PriceSpread";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(279, 4);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(213, 23);
            this.uiLabel6.TabIndex = 176;
            this.uiLabel6.Text = "=ViewSystemSetting.MarketOrder";
            // 
            // cbMoveCursor
            // 
            this.cbMoveCursor.bindingDataMember = "move_cursor_for_bs";
            this.cbMoveCursor.bindingDataSource = this.tableShortcut;
            this.cbMoveCursor.dataType = lib.info.DataType.Char;
            this.cbMoveCursor.Location = new System.Drawing.Point(6, 7);
            this.cbMoveCursor.Name = "cbMoveCursor";
            this.cbMoveCursor.Size = new System.Drawing.Size(200, 17);
            this.cbMoveCursor.TabIndex = 175;
            this.cbMoveCursor.Text = "=OrderInputShortcutKey.MoveCursor";
            this.cbMoveCursor.UseVisualStyleBackColor = true;
            this.cbMoveCursor.Value = "N";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 63);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 464F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(633, 146);
            this.tableLayoutPanel.TabIndex = 174;
            // 
            // pageExchange
            // 
            this.pageExchange.Controls.Add(this.viewExchangeInfo);
            this.pageExchange.Location = new System.Drawing.Point(4, 22);
            this.pageExchange.Name = "pageExchange";
            this.pageExchange.Size = new System.Drawing.Size(658, 550);
            this.pageExchange.TabIndex = 8;
            this.pageExchange.Text = "[Exchange]";
            this.pageExchange.UseVisualStyleBackColor = true;
            // 
            // viewExchangeInfo
            // 
            this.viewExchangeInfo.dataSource = this.tableExchange;
            this.viewExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewExchangeInfo.keyFields = "exchange_code";
            this.viewExchangeInfo.keyFieldsErrorMsg = "[Exchange]";
            this.viewExchangeInfo.Location = new System.Drawing.Point(0, 0);
            this.viewExchangeInfo.Name = "viewExchangeInfo";
            this.viewExchangeInfo.Size = new System.Drawing.Size(658, 550);
            this.viewExchangeInfo.TabIndex = 0;
            this.viewExchangeInfo.Tag = "";
            // 
            // tableExchange
            // 
            this.tableExchange.TableName = "user_exchange_info";
            // 
            // ViewUserBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelMTS);
            this.Name = "ViewUserBase";
            this.Size = new System.Drawing.Size(682, 780);
            this.Controls.SetChildIndex(this.panelMTS, 0);
            this.Controls.SetChildIndex(this.tabInfo, 0);
            this.Controls.SetChildIndex(this.panelUserSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tableUsers)).EndInit();
            this.tabInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAE)).EndInit();
            this.pageCacc.ResumeLayout(false);
            this.pageCacc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableInfo)).EndInit();
            this.tabGrpCacc.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAEGroup)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAE)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCacc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCacc)).EndInit();
            this.tabPgManagedClientOrderGroup.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridClientOrderGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableClientOrderGroup)).EndInit();
            this.pageSetting.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox5.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.panelMTS.ResumeLayout(false);
            this.pageLimit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableShortcut)).EndInit();
            this.pageShortcut.ResumeLayout(false);
            this.pageShortcut.PerformLayout();
            this.pageExchange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableExchange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// A protected flag that subclasses set. Assigning it updates this view and the exchange
        /// detail view together.
        /// </summary>
        protected bool own_setting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _own_setting; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _own_setting = value;
                // The exchange detail view is kept in step with this flag.
                viewExchangeInfo.own_setting = value;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Opens the AE_GROUP lookup for tableAEGroup, passing ae_group_code as the key field and
        /// ae_group_code and name as the columns to fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddAEGroup_Click(object sender, EventArgs e)
        {
            UIViewLookup.selectDataRow(this, "AE_GROUP", null, tableAEGroup, "ae_group_code", "ae_group_code, name");
        }
        /// <summary>
        /// Opens the AE lookup for tableAE, passing ae_code as the key field and ae_code and name
        /// as the columns to fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddAE_Click(object sender, EventArgs e)
        {
            UIViewLookup.selectDataRow(this, "AE", null, tableAE, "ae_code", "ae_code, name");
        }

        /// <summary>
        /// Deletes the grid's selected rows. Later checks count the remaining rows through
        /// Select(), which skips deleted ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDelAEGroup_Click(object sender, EventArgs e)
        {
            gridAEGroup.deleteSelectedRows();
        }
        /// <summary>
        /// Deletes the AE rows selected in the grid. The button is disabled while access to all
        /// accounts is ticked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDeleteAE_Click(object sender, EventArgs e)
        {
            gridAE.deleteSelectedRows();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gsClientAcc_LookupValueUpdated(object sender, LookupValueChangedEventArgs e)
        {
            // The pending cell edit is posted first so the selected row exists before the account
            // id and name from the lookup are copied into it.
            gridCacc.postData();
            // Only client_acc_id and name are copied. client_acc_id is the column the
            // password-resend task reads later.
            Library.copyDataRow(e.selectedRow, gridCacc.getSelectedRow(), "client_acc_id, name", null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbAccessCacc_CheckedChanged(object sender, EventArgs e)
        {
            // Granting access to all client accounts makes the explicit AE, AE group, client
            // account and client order group lists redundant, so they are emptied. Unticking does
            // not restore them.
            if (cbAccessCacc.Checked)
            {
                Library.deleteAllDataRow(tableAE);
                Library.deleteAllDataRow(tableAEGroup);
                Library.deleteAllDataRow(tableCacc);
                Library.deleteAllDataRow(tableClientOrderGroup);
            }
            // Every control tagged ACCESS_CACC is disabled while access to all accounts is on,
            // which stops the lists being refilled.
            Library.setControlsEnabled(this, "ACCESS_CACC", !cbAccessCacc.Checked);
        }
        /// <summary>
        /// Runs after a successful save. It reads user_code from the first row of tableUsers, so
        /// that row must still hold the saved user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            // The server keeps a per-user cache keyed by user code. It is dropped after a save so
            // the next login or lookup reads the new settings. The local user info is reset for
            // the same reason.
            cacheService.removeUserCache(tableUsers.Rows[0]["user_code"].ToString());
            MTSClientInfo.resetUserInfo();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddLimit_Click(object sender, EventArgs e)
        {
            SqlParameterRow additionalCondition = new SqlParameterRow();
            // Only limits of type User are offered. The condition is substituted into the lookup's
            // SQL text, not passed as a bound value.
            additionalCondition.addSqlReplaceParameter("type_condition", "limit_type = 'User'");
            // Rows added here keep the lookup's name until the record is opened again, when
            // DataSetOpenAfter replaces it with the localised name.
            UIViewLookup.selectDataRow(this, "ENABLED_TRADING_LIMIT", null, additionalCondition, tableLimit, "limit_code", "limit_code, name, mandatory_limit");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDeleteLimit_Click(object sender, EventArgs e)
        {
            gridLimit.deleteSelectedRows();
        }
        /// <summary>
        /// Runs after a user record has been loaded into the data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // dynamic customize trading limit name
            foreach (DataRow limit in tableLimit.Rows)
            {
                // The current language, the limit code and the stored name are passed in. The
                // stored name is given with the code, and the returned text overwrites the name
                // cell of each row.
                limit["name"] = MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage, limit["limit_code"].ToString(), limit["name"].ToString());
            }
            // Accepting the changes stops the renamed limits counting as edits, so opening a
            // record does not mark it dirty or save the display names.
            tableLimit.AcceptChanges();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetDeleteBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
        {
            // The cached user is dropped before the delete, while tableUsers still holds the row
            // whose user code is needed.
            ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            cacheService.removeUserCache(tableUsers.Rows[0]["user_code"].ToString());
            // Clears the client-side user info as well, so neither cache keeps the deleted user.
            MTSClientInfo.resetUserInfo();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            // The shortcut controls must exist before the base initialisation runs, presumably so
            // they are bound and styled along with the designer controls.
            initShortcutControls();
            base.initializeUI();
            // The label and combo are disabled together when cancel-replace is not a feature. The
            // bound value is still loaded and saved.
            lblAllowCancelReplace.Enabled = MTSClientInfo.CurrentFeature.AllowCancelReplaceOrder;
            txtAllowCancelReplace.Enabled = MTSClientInfo.CurrentFeature.AllowCancelReplaceOrder;

            // One feature flag controls both the shortcut page and the exchange page. Without it,
            // neither page is shown.
            if (!MTSClientInfo.CurrentFeature.UserFuncShortcut)
            {
                tabInfo.TabPages.Remove(pageShortcut);
                tabInfo.TabPages.Remove(pageExchange);
            }

            if (!MTSClientInfo.CurrentFeature.AllowEmailUserPwd)
            {
                // Only hides the task. The static resetAndSendPwd can still be called from
                // elsewhere.
                this.taskResendPwd.visible = false;
            }
        }
        /// <summary>
        /// Only web-licence users under a positive cap are checked here. Every other save passes
        /// through without changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
        {
            // Both rows belong to the record being saved. access_all_cacc is read from the
            // settings row and license_type from the user row.
            DataRow userRow = currentEditingRow(tableUsers);
            DataRow mtsInfoRow = currentEditingRow(tableInfo);

            string licenseType = userRow["license_type"].ToString();

            // Web-licence users are capped only when the feature sets a positive maximum client
            // count. A count of zero or less means no cap.
            if (AppInfo.isWebLicenseType(licenseType) && MTSClientInfo.CurrentFeature.WebUserMaxClientCount > 0)
            {
                // Under the cap, a web user may not manage all accounts, any AE group or any AE,
                // and may hold at most the maximum number of client accounts. For example, with a
                // maximum of 1, two client-account rows reject the save.
                if (mtsInfoRow["access_all_cacc"].ToString() == "Y"
                    || tableAEGroup.Select().Length > 0
                    || tableAE.Select().Length > 0
                    || tableCacc.Select().Length > MTSClientInfo.CurrentFeature.WebUserMaxClientCount)
                {
                    // Throwing here cancels the save and shows the configured maximum in the
                    // message.
                    throw new AppException("Error.TooManyClientAccForWebUser", MTSClientInfo.CurrentFeature.WebUserMaxClientCount.ToString());
                }
           
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// generate password and email/sms to user who login our system for the first time
        /// </summary>
        /// <param name="a_control">The form use to popup the emai/sms input win form</param>
        /// <param name="a_policy">the password policy for the user's dealing relationship</param>
        /// <param name="a_user_code">the internet login id of the user</param>
        /// <param name="a_cacc_id">the client account id that user created this user just for</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void resetAndSendPwd(Control a_control, string a_policy, string a_user_code, string a_cacc_id, bool a_pwd_never_expiry)
        {
            // Shows the e-mail/SMS dialog and then issues a temporary password. The password is
            // generated and stored only after the dialog returns OK and the addresses pass the
            // checks.
            ISecurityService securityService = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);

            // The same policy is used to read the password policy, read the login status, generate
            // the password and set its flags.
            string policy = a_policy;

            DataTable pwdPolicy = securityService.getPasswordPolicy(policy);

            #region Check Acc id and Login id is valid
            string cacc_id = a_cacc_id;
            string user_code = a_user_code;

            // Only the login id is checked. An empty one throws before any dialog is shown or any
            // server call changes state.
            if (Library.isEmpty(user_code))
            {
                throw new AppException("Error.NullValue", "=LoginId");
            }            
            #endregion

            #region Calculate Connected Internet Login Status Info.

            ViewClientAccInternetPwdGen pwdGenWin = new ViewClientAccInternetPwdGen();//create an instance, pop up and wait for result

            // The client account must be in the client cache. Its e-mail, mobile and notification
            // language fill the dialog and the message.
            DataRow cacc = MTSClientInfo.getClientAccById(cacc_id);

            // E-mail is always preselected and its input enabled, whatever the SMS mode.
            pwdGenWin.isSentEmail = true;
            pwdGenWin.setEmailInput(true);
            // SMS is preselected only when the SMS mode is Y. Any non-empty mode shows the phone
            // input, so the user can still choose SMS.
            pwdGenWin.isSentSMS = (MTSClientInfo.CurrentFeature.SMSAccOpenMode == "Y");
            pwdGenWin.setPhoneInput(!Library.isEmpty(MTSClientInfo.CurrentFeature.SMSAccOpenMode));
            pwdGenWin.setPhoneVisible(!Library.isEmpty(MTSClientInfo.CurrentFeature.SMSAccOpenMode));
            // The addresses come from the cached client account. The user may edit them in the
            // dialog, and the edited values are the ones sent.
            pwdGenWin.email = cacc["email"].ToString();
            pwdGenWin.phone = cacc["mobile"].ToString();
            // The force-change default comes from the first row of the password policy, so the
            // policy must return at least one row.
            pwdGenWin.changePwd = pwdPolicy.Rows[0]["change_pwd_on_next_login"].ToString() == "Y";


            // The dialog shows a status line only when the service returns a non-empty status for
            // this login id.
            string internetLoginStatus = securityService.getLoginStatus(ClientInfo.CurrentLanguage, policy, user_code);
            if (!Library.isEmpty(internetLoginStatus))
            {
                pwdGenWin.status = ClientInfo.msg("ViewClientAcc.CurrentInternetLoginStatus", internetLoginStatus);
            }

            #endregion

            // Cancelling the dialog ends the method with no password generated and nothing sent.
            if (pwdGenWin.ShowDialog(a_control) == DialogResult.OK)
            {
                #region Retrieve the Email and SMS address
                // An address is null when its channel is unticked, so only ticked channels are
                // checked and used below.
                string address_to_email = pwdGenWin.isSentEmail ? pwdGenWin.email : null;
                string address_to_sms = pwdGenWin.isSentSMS ? pwdGenWin.phone : null;
                // At least one channel must be chosen, and each chosen channel needs a non-empty
                // address. These checks run before the password is generated, so a failure leaves
                // the old password in place.
                if (!pwdGenWin.isSentEmail && !pwdGenWin.isSentSMS)
                {
                    throw new AppException("ViewClientAccBase.ErrorSendPwd");
                }

                if (pwdGenWin.isSentEmail && Library.isEmpty(address_to_email))
                {
                    throw new AppException("Error.NullValue", "=Email");
                }
                if (pwdGenWin.isSentSMS && Library.isEmpty(address_to_sms))
                {
                    throw new AppException("Error.NullValue", "=PhoneNo");
                }
                #endregion
                #region Generate temporary password and change login status
                Cursor.Current = Cursors.WaitCursor;

                // The new password is generated before its flags are set. If setPasswordInfo
                // fails, the password has still been changed but no message is sent.
                string pwd = securityService.generatePassword(policy, user_code);
                // Force-change comes from the dialog, which starts from the policy default.
                // Never-expiry comes from the caller.
                PasswordInfo pwdInfo = new PasswordInfo();
                pwdInfo.forceChangePassword = pwdGenWin.changePwd;
                pwdInfo.passwordNeverExpired = a_pwd_never_expiry;
                securityService.setPasswordInfo(policy, user_code, pwdInfo);
                #endregion

                #region Send Internet Login Id & Password to user by email/sms
                NotificationMessage notifyMsg = new NotificationMessage();
                // Both messages use the client account's notification language.
                // loadOpenClientAccFields fills the account fields for the current session's site.
                notifyMsg.notify_lang = cacc["notify_lang"].ToString();
                notifyMsg.loadOpenClientAccFields(AppInfo.CurrentSecuritySession.site_id, cacc); 
                // The login id and the new plain-text password are added to the message data after
                // the account fields.
                notifyMsg.data["internet_login_id"] = user_code;
                notifyMsg.data["internet_pwd"] = pwd;

                
                INotificationEngine notificationEngine = (INotificationEngine)ObjectRepository.getServerService(MTSServiceNames.NotificationEngine);
                // The confirmation starts with the generated-password text. For example, with only
                // e-mail chosen, it then adds a blank line, the e-mail-completed text and a "To"
                // line with the address.
                string msg = ClientInfo.msg("Msg.PasswordGenerated") + Environment.NewLine;
                if (pwdGenWin.isSentEmail)
                {
                    // One message object is reused for both channels; only the code and
                    // destination change between the sends.
                    notifyMsg.notify_code = "E_UserOpen";
                    notifyMsg.destination = address_to_email;
                    notificationEngine.sendNotificationMessage(notifyMsg);
                    msg += Environment.NewLine + ClientInfo.msg("Msg.EmailCompleted") + Environment.NewLine
                        + ClientInfo.msg("To") + " " + address_to_email + Environment.NewLine;
                }
                // With both channels chosen, the SMS goes out after the e-mail. An exception from
                // the e-mail send stops the SMS and the confirmation.
                if (pwdGenWin.isSentSMS)
                {
                    notifyMsg.notify_code = "SMS_UserOpen";
                    notifyMsg.destination = address_to_sms;
                    notificationEngine.sendNotificationMessage(notifyMsg);
                    msg += Environment.NewLine + ClientInfo.msg("Msg.SMSCompleted") + Environment.NewLine
                        + ClientInfo.msg("To") + " " + address_to_sms + Environment.NewLine;
                }
                #endregion
                // The confirmation lists each channel that was sent and its address.
                ClientLib.showMessage(a_control, msg);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void taskResetPwd_ActionPerformed(object sender, EventArgs e)
        {
            // A temporary password can be sent only when the user is tied to exactly one client
            // account, with no all-account access and no AE or AE group, because that account
            // supplies the e-mail, mobile and notification language.
            if (tableInfo.Rows[0]["access_all_cacc"].ToString() != "Y"
                && tableAEGroup.Select().Length == 0
                && tableAE.Select().Length == 0
                && tableCacc.Select().Length == 1)
            {
                // The login id is read from the settings row, not from tableUsers.
                DataRow rowMTS = tableInfo.Rows[0];
                // Select() skips deleted rows, so this is the single remaining client account.
                string cacc_id = tableCacc.Select()[0]["client_acc_id"].ToString();
                string userCode = rowMTS["user_code"].ToString();
                // The policy and the never-expiry flag come from getUserPasswordPolicy and
                // getPwdNeverExpiryFlag on this view.
                resetAndSendPwd(this, getUserPasswordPolicy(), userCode, cacc_id, getPwdNeverExpiryFlag());
            }
            else
            {
                // Raised for all-account access, any AE or AE group, or a client-account count
                // other than one, including zero.
                throw new AppException("ViewUser.UserCanOnlyManageOneClient");
            }
        }
        //when click the make new button
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            // For a new user, the main trading keys come from the system setting, and clear-screen
            // defaults to Escape.
            DataRow rowShortcut = currentEditingRow(tableShortcut);
            // Only these five keys and clear-screen are seeded. The other shortcut columns keep
            // what the cleared row holds.
            DataRow rowSysSetting = MTSClientInfo.systemSetting();
            rowShortcut["key_buy"] = rowSysSetting["order_buy_key_code"];
            rowShortcut["key_sell"] = rowSysSetting["order_sell_key_code"];
            rowShortcut["key_order_enq"] = rowSysSetting["order_enq_key_code"];
            rowShortcut["key_portfolio"] = rowSysSetting["show_portfolio_key_code"];
            rowShortcut["key_active_client"] = rowSysSetting["show_active_cacc_key_code"];
            rowShortcut["key_clear_screen"] = Library.keyCodeToText(Keys.Escape);
            // When UserShortcutDefaultAccount is set, the Clear and Merge below replace this row,
            // so these system keys apply only when no default account is configured.
            endCurrentEdit(tableShortcut);

            DataRow rowInfo = currentEditingRow(tableInfo);
            // An empty spread count means it is not overridden for this user.
            rowInfo["market_order_spread_count"] = DBNull.Value;
            // The same holds for this null spread count: a default settings account replaces the
            // whole tableInfo row below.
            endCurrentEdit(tableInfo);


            //set the controle's default value for ur user setting and shortcut
            if (MTSClientInfo.CurrentFeature.UserSettingDefaultAccount != "")
            {
                // A throwaway control shares the view's controlKey and container, so the same
                // key-field search loads the default account's settings into a separate data set
                // without touching the bound one.
                UIDataSetControl defaultDataSetControl = new UIDataSetControl();
                defaultDataSetControl.controlKey = this.datasetControl.controlKey;
                defaultDataSetControl.containerControl = (UIControlFormView)this;
                DataTable defaultTable = new DataTable();
                // The table name has to match tableInfo's so the search fills it and the Merge
                // lines its columns up with the bound table.
                defaultTable.TableName = tableInfo.TableName;
                DataSet defaultDataSet = new DataSet();
                defaultDataSet.Tables.AddRange(new DataTable[] { defaultTable });
                ParameterRow defaultPara = new ParameterRow();
                // Search parameter: the configured default settings account's user code.
                defaultPara.addParameter("user_code", MTSClientInfo.CurrentFeature.UserSettingDefaultAccount);

                defaultDataSetControl.dataSet = defaultDataSet;
                defaultDataSetControl.searchByKeyFields(defaultPara);

                // Clear followed by Merge keeps the bound table object, so controls bound to
                // tableInfo stay attached.
                tableInfo.Clear();
                tableInfo.Merge(defaultTable);
            }

            // Repeats the same load for shortcuts, using a possibly different default account.
            if (MTSClientInfo.CurrentFeature.UserShortcutDefaultAccount != "")
            {
                UIDataSetControl defaultDataSetControl = new UIDataSetControl();
                defaultDataSetControl.controlKey = this.datasetControl.controlKey;
                defaultDataSetControl.containerControl = (UIControlFormView)this;
                DataTable defaultTable = new DataTable();
                defaultTable.TableName = tableShortcut.TableName;
                DataSet defaultDataSet = new DataSet();
                defaultDataSet.Tables.AddRange(new DataTable[] { defaultTable });
                ParameterRow defaultPara = new ParameterRow();
                defaultPara.addParameter("user_code", MTSClientInfo.CurrentFeature.UserShortcutDefaultAccount);

                defaultDataSetControl.dataSet = defaultDataSet;
                defaultDataSetControl.searchByKeyFields(defaultPara);

                // The same applies to the shortcut table: it keeps its identity so the shortcut
                // editors stay bound.
                tableShortcut.Clear();
                tableShortcut.Merge(defaultTable);
            }

        }

        /// <summary>
        /// A display-text key paired with the shortcut column its editor binds to.
        /// </summary>
        public class ShortcutKeyControlInfo
        {
            /// <summary>
            /// A message key that ClientInfo.msg translates when the label is created.
            /// </summary>
            public string label;
            /// <summary>
            /// The user_func_shortcut column that the generated editor binds to.
            /// </summary>
            public string fieldName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ShortcutKeyControlInfo(string a_label, string a_field)
            {
                label = a_label;
                fieldName = a_field;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initShortcutControls()
        {
            // Entries are laid out left to right, then top to bottom, two per row, so this listing
            // order decides which keys sit side by side on screen. Each field name must be a
            // column of user_func_shortcut for the editor binding to work.
            addShortcutControls("Lookup.B/S.B", "key_buy");
            addShortcutControls("OrderInputShortcutKey.GoToClient", "key_goto_client");
            addShortcutControls("Lookup.B/S.S", "key_sell");
            addShortcutControls("OrderInputShortcutKey.GoToProduct", "key_goto_product");
            addShortcutControls("ViewOrderInput.SellPortfolio", "key_sell_portfolio");
            addShortcutControls("OrderInputShortcutKey.GoToPrice", "key_goto_price");
            addShortcutControls("OrderInputShortcutKey.BuyTran", "key_buy_mkt");
            addShortcutControls("OrderInputShortcutKey.GoToQty", "key_goto_qty");
            addShortcutControls("OrderInputShortcutKey.BuyBestAsk", "key_buy_bestask");
            addShortcutControls("OrderInputShortcutKey.GoToType", "key_goto_type");
            addShortcutControls("OrderInputShortcutKey.BuyBestBid", "key_buy_bestbid");
            addShortcutControls("OrderInputShortcutKey.LockClient", "key_lock_client");
            addShortcutControls("OrderInputShortcutKey.SellTran", "key_sell_mkt");
            addShortcutControls("OrderInputShortcutKey.LockProduct", "key_lock_product");
            addShortcutControls("OrderInputShortcutKey.SellBestBid", "key_sell_bestbid");
            addShortcutControls("OrderInputShortcutKey.LockPrice", "key_lock_price");
            addShortcutControls("OrderInputShortcutKey.SellBestAsk", "key_sell_bestask");
            addShortcutControls("OrderInputShortcutKey.LockQty", "key_lock_qty");
            addShortcutControls("OrderInputShortcutKey.PriceUp", "key_price_up");
            addShortcutControls("OrderInputShortcutKey.LockType", "key_lock_type");
            addShortcutControls("OrderInputShortcutKey.PriceDown", "key_price_down");
            addShortcutControls("ViewSystemSetting.ActiveClientList", "key_active_client");
            addShortcutControls("OrderInputShortcutKey.QtyUp", "key_qty_up");
            addShortcutControls("ViewClientPosition.Portfolio", "key_portfolio");
            addShortcutControls("OrderInputShortcutKey.QtyDown", "key_qty_down");
            addShortcutControls("Btn.EnquireOrder", "key_order_enq");
            addShortcutControls("OrderInputShortcutKey.HoldLastOrder", "key_hold_last_order");
            addShortcutControls("Btn.EnquireTran", "key_trade_enq");
            addShortcutControls("OrderInputShortcutKey.HoldAllOrders", "key_hold_all_orders");
            addShortcutControls("Btn.Send", "key_send");
            addShortcutControls("OrderInputShortcutKey.ReleaseLastOrder", "key_release_last_order");
            addShortcutControls("OrderInputShortcutKey.ClearField", "key_clear_field");
            addShortcutControls("OrderInputShortcutKey.ReleaseAllOrders", "key_release_all_orders");
            addShortcutControls("Btn.Clear", "key_clear_screen");
            addShortcutControls("OrderInputShortcutKey.CancelLastOrder", "key_cancel_last_order");
            addShortcutControls("OrderInputShortcutKey.UpdateLastOrdPrice", "key_update_last_order_price");
            addShortcutControls("OrderInputShortcutKey.UpdateLastOrdQty", "key_update_last_order_qty");
            addShortcutControls("OrderInputShortcutKey.SendLastTrade", "key_last_trade");
            addShortcutControls("OrderInputShortcutKey.CancelAllOrder", "key_cancel_all_orders");
            addShortcutControls("OrderInputShortcutKey.NextWindow", "key_next_window");
            addShortcutControls("OrderInputShortcutKey.NextWindowGroup", "key_next_window_group");
            addShortcutControls("OrderInputShortcutKey.Key000", "key_000");
            addShortcutControls("OrderInputShortcutKey.Key000000", "key_000000");
            addShortcutControls("OrderInputShortcutKey.Key000000000", "key_000000000");
            addShortcutControls("OrderInputShortcutKey.CancelBuy", "key_cancel_buy_orders");
            addShortcutControls("OrderInputShortcutKey.CancelSell", "key_cancel_sell_orders");

            // Fixed row height in pixels. It is also used to size the panel at the end of the
            // method.
            int rowHeight = 28;
            // Rows needed for two label/editor pairs per row, rounded up: 46 entries give 46/2 +
            // 46%2 = 23 rows. Clearing and re-adding the row styles keeps every row at the fixed
            // height instead of the single 464-pixel row set in the designer.
            tableLayoutPanel.RowCount = shortcutKeyControls.Count / 2 + shortcutKeyControls.Count % 2;
            tableLayoutPanel.RowStyles.Clear();
            for (int i = 0; i < tableLayoutPanel.RowCount; i++)
            {
                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
            }
            // Each entry adds two controls, a label and an editor, so the 46 entries add 92
            // controls.
            for (int i = 0; i < shortcutKeyControls.Count; i++)
            {
                ShortcutKeyControlInfo controlInfo = (ShortcutKeyControlInfo)shortcutKeyControls[i];
                // The four layout columns hold two label/editor pairs, so each shortcut takes two
                // cells. Entry 5 lands in row 2, pair 1, i.e. label in column 2 and editor in
                // column 3.
                int columnCount = tableLayoutPanel.ColumnCount / 2;

                // With two pairs per row, entry 0 goes to row 0 cells 0 and 1, and entry 1 goes to
                // row 0 cells 2 and 3.
                int row = i / columnCount;
                int column = i % columnCount;

                UILabel lbl = new UILabel();
                lbl.Dock = DockStyle.Fill;
                // The text is translated once, here, in the language current when the view is
                // initialised.
                lbl.Text = ClientInfo.msg(controlInfo.label);
                this.tableLayoutPanel.Controls.Add(lbl, column * 2, row);

                UIShortcutKeyEdit txt = new UIShortcutKeyEdit();
                // The binding is set before the editor is placed, so each editor reads and writes
                // its own column of the single shortcut row.
                txt.bindingDataMember = controlInfo.fieldName;
                txt.bindingDataSource = this.tableShortcut;
                this.tableLayoutPanel.Controls.Add(txt, column * 2 + 1, row);
            }
            // The panel height is fitted to the rows actually created, 28 × 23 = 644 for the
            // current list, so the page's auto-scroll can reach the last row.
            tableLayoutPanel.Size = new Size(tableLayoutPanel.Size.Width, rowHeight * tableLayoutPanel.RowCount);
        }
        /// <summary>
        /// Appends in call order. That order decides the screen position and the row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addShortcutControls(string a_label, string a_field_name)
        {
            shortcutKeyControls.Add(new ShortcutKeyControlInfo(a_label, a_field_name));
        }
        /// <summary>
        /// Opens the CLIENT_ORDER_GROUP lookup for tableClientOrderGroup, passing group_code as the
        /// key field and group_code and name as the columns to fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddClientOrderGroup_Click(object sender, EventArgs e)
        {
            UIViewLookup.selectDataRow(this, "CLIENT_ORDER_GROUP", null, tableClientOrderGroup, "group_code", "group_code, name");
        }

        /// <summary>
        /// Deletes the client order group rows selected in the grid. Ticking access to all accounts
        /// also empties this table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDeleteClientOrderGroup_Click(object sender, EventArgs e)
        {
            gridClientOrderGroup.deleteSelectedRows();
        }
        #endregion
    }
}
