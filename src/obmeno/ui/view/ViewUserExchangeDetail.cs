/*
 * Shows a read-only grid of per-exchange settings for a user, plus a row editor for one entry.
 * Both the grid and the editor hide their split-order-action and max-order-quantity parts unless
 * the own_setting flag is true and the matching switch in MTSClientInfo.CurrentFeature is on. The
 * grid passes its current flag into each editor it creates in createInputView, so the editor shows
 * the same optional fields as the grid at that moment. Before the editor accepts a row, it checks
 * that the exchange code resolves to a selected lookup row and copies the exchange name into the
 * row. When key fields are protected, the exchange box is disabled.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using obmeno.info;
using Janus.Windows.GridEX;
using System.Web;
using lib.exception;

#endregion

namespace obmeno.ui.view {
    /// <summary>
    /// Adding and editing directly in this grid are switched off in InitializeComponent; row input
    /// goes through the editor returned by createInputView.
    /// </summary>
    public class ViewUserExchangeDetail : UIDetailInputView {
        #region 內含控件

        private System.ComponentModel.IContainer components;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private lib.ui.control.UIGridColumnStyle gsExchange;
        private lib.ui.control.UIGridColumnStyle gsName;
        private lib.ui.control.UIGridColumnStyle gsDefaultOrderType;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private lib.ui.control.UIGridColumnStyle gsSplitOrderAction;
        private lib.ui.control.UIGridColumnStyle gsDefaultInputFunc;
        private System.Data.DataColumn dataColMaxOrderQty;
        private lib.ui.control.UIGridColumnStyle gsMaxOrderQty;
        #endregion

        /// <summary>
        /// Defaults to true, so until the property is set to false, the two optional columns depend
        /// only on the feature switches.
        /// </summary>
        private bool _own_setting = true;

        public ViewUserExchangeDetail ()
            : base() {
            //
            // Windows Form 設計工具支援的必要項
            //
            InitializeComponent();
        }

        /// <summary>
        /// Reapplies column visibility after the base initialization, using whatever own_setting
        /// holds at that point.
        /// </summary>
        public override void initializeUI () {
            base.initializeUI();
            init(_own_setting);
        }

        /// <summary>
        /// The setter stores the value and reapplies visibility at once, so the flag may be set
        /// before or after initializeUI; the getter has no side effect.
        /// </summary>
        public bool own_setting {
            set { init(_own_setting = value); }
            get { return _own_setting; }
        }

        /// <summary>
        /// A column shows only when both inputs are true. For example, a false flag hides both
        /// columns even with both feature switches on. The names looked up here match the
        /// DataColumn names and style keys set in InitializeComponent.
        /// </summary>
        private void init (bool a_own_setting) {
            this.gridData.RootTable.Columns["max_order_qty"].Visible
                = a_own_setting && MTSClientInfo.CurrentFeature.EnableUserExchangeInfoMaxOrderQty;
            this.gridData.RootTable.Columns["split_order_action"].Visible
                = a_own_setting && MTSClientInfo.CurrentFeature.EnableUserExchangeInfoSplitOrderAction;
        }

        /// <summary>
        /// The flag is copied into the editor's constructor, so changing own_setting later does not
        /// alter an editor that already exists.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView () {
            ViewUserExchangeDetailInput inputView = new ViewUserExchangeDetailInput(_own_setting);
            return inputView;
        }

        #region Dispose
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form 設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所必須的方法
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent () {
            // The column styles below are built with this container, so Dispose releases them
            // together with it.
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUserExchangeDetail));
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.gsExchange = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsDefaultOrderType = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.gsSplitOrderAction = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsDefaultInputFunc = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataColMaxOrderQty = new System.Data.DataColumn();
            this.gsMaxOrderQty = new lib.ui.control.UIGridColumnStyle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            // The grid's layout string is read from this class's resources instead of being built
            // in code.
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridData.DesignTimeLayout = gridEXLayout1;
            // Both in-grid adding and in-grid editing are turned off; only cell selection is
            // allowed.
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Cell;
            // Each style is tied to a data column by its key, which is set further down; the six
            // keys match the six DataColumn names.
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsExchange,
            this.gsName,
            this.gsDefaultOrderType,
            this.gsSplitOrderAction,
            this.gsDefaultInputFunc,
            this.gsMaxOrderQty});
            this.gridData.Size = new System.Drawing.Size(733, 272);
            // 
            // tableData
            // 
            this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColMaxOrderQty});
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "exchange_code";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "default_order_type";
            // 
            // gsExchange
            // 
            this.gsExchange.headerText = "[Exchange]";
            // Key and column name must stay equal for the style to reach the exchange_code data.
            this.gsExchange.key = "exchange_code";
            // 
            // gsName
            // 
            this.gsName.headerText = "[Name]";
            // The name value shown here is written by the editor's BeforeOK handler, not typed by
            // the user.
            this.gsName.key = "name";
            // 
            // gsDefaultOrderType
            // 
            this.gsDefaultOrderType.headerText = "[ViewExchange.DefaultOrderType]";
            // The editor binds its uiTextBox4 to this same column name.
            this.gsDefaultOrderType.key = "default_order_type";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "split_order_action";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "default_order_input_func";
            // 
            // gsSplitOrderAction
            // 
            this.gsSplitOrderAction.headerText = "[ViewExchange.SplitOrderAction]";
            // init shows or hides this column by the name split_order_action.
            this.gsSplitOrderAction.key = "split_order_action";
            // 
            // gsDefaultInputFunc
            // 
            this.gsDefaultInputFunc.headerText = "[ViewExchange.DefaultInputFunc]";
            // The editor's txtFunc binds to this column.
            this.gsDefaultInputFunc.key = "default_order_input_func";
            // 
            // dataColMaxOrderQty
            // 
            this.dataColMaxOrderQty.ColumnName = "max_order_qty";
            // 
            // gsMaxOrderQty
            // 
            this.gsMaxOrderQty.headerText = "[ViewExchange.MaxOrderQty]";
            // init shows or hides this column by the name max_order_qty, together with
            // split_order_action.
            this.gsMaxOrderQty.key = "max_order_qty";
            // 
            // ViewUserExchangeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ViewUserExchangeDetail";
            this.Size = new System.Drawing.Size(749, 324);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }



    /// <summary>
    /// Editor for one user-exchange row; its inputs bind to tableData columns that use the same
    /// names as the grid.
    /// </summary>
    public class ViewUserExchangeDetailInput : UIDetailDataRowInputView {

        #region 內含控件
        private System.ComponentModel.IContainer components;
        private lib.ui.control.UILabel uiLabel6;
        private obmeno.control.ComboOrderInputFunc txtFunc;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UILabel uiLabel9;
        private lib.ui.control.UITextBox uiTextBox4;
        /// <summary>
        /// Protected, unlike the other controls, so it is the one field that derived views can
        /// reach.
        /// </summary>
        protected obmeno.control.TextBoxExchange txtExchange;
        private lib.ui.control.UILabel lblSplitOrderAction;
        private lib.ui.control.UIWinCombo cbSplitOrderAction;
        private UILabel lblMaxOrderQty;
        private UITextBox txtMaxOrderQty;
        #endregion

        /// <summary>
        /// Passing false hides both optional fields, as a false own_setting would; the grid uses
        /// the other constructor.
        /// </summary>
        public ViewUserExchangeDetailInput ()
            : base() {
            //
            // Windows Form 設計工具支援的必要項
            //
            InitializeComponent();
            init(false);
        }

        /// <summary>
        /// Called by createInputView with the grid's current flag.
        /// </summary>
        public ViewUserExchangeDetailInput (bool a_own_setting)
            : base() {
            InitializeComponent();
            init(a_own_setting);

        }

        /// <summary>
        /// Same rule as the grid's init. Each label and its input are assigned one value in a
        /// chained assignment, so they are always shown or hidden together.
        /// </summary>
        private void init (bool a_own_setting) {
            this.lblSplitOrderAction.Visible
                = this.cbSplitOrderAction.Visible
                = a_own_setting && MTSClientInfo.CurrentFeature.EnableUserExchangeInfoSplitOrderAction;

            this.lblMaxOrderQty.Visible
                = this.txtMaxOrderQty.Visible
                = a_own_setting && MTSClientInfo.CurrentFeature.EnableUserExchangeInfoMaxOrderQty;
        }

        /// <summary>
        /// Handles ProtectKeyFields, wired in InitializeComponent; disabling the exchange box keeps
        /// the row's exchange code from being changed.
        /// </summary>
        private void ViewUserExchangeDetailInput_ProtectKeyFields (object sender,EventArgs e) {
            this.txtExchange.Enabled = false;
        }

        /// <summary>
        /// Handles BeforeOK. If the exchange box has no selected lookup row, an AppException with
        /// key Error.InvalidValue and argument [Exchange] leaves the method before the name is
        /// written.
        /// </summary>
        private void ViewUserExchangeDetailInput_BeforeOK (object sender,EventArgs e) {
            if (txtExchange.findSelectedRow() == null) {
                throw new AppException("Error.InvalidValue","[Exchange]");
            }

            // setup name
            this.dataRow["name"] = MTSClientInfo.getExchange(this.txtExchange.Text)["name"];
        }

        #region Dispose
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form 設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所必須的方法
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent () {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUserExchangeDetailInput));
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiTextBox4 = new lib.ui.control.UITextBox();
            this.lblSplitOrderAction = new lib.ui.control.UILabel();
            this.cbSplitOrderAction = new lib.ui.control.UIWinCombo();
            this.txtExchange = new obmeno.control.TextBoxExchange();
            this.txtFunc = new obmeno.control.ComboOrderInputFunc();
            this.lblMaxOrderQty = new lib.ui.control.UILabel();
            this.txtMaxOrderQty = new lib.ui.control.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(557, 146);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(453, 146);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(16, 60);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(180, 25);
            this.uiLabel6.TabIndex = 80;
            this.uiLabel6.Text = "=ViewExchange.DefaultInputFunc";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(16, 10);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(180, 25);
            this.uiLabel2.TabIndex = 78;
            this.uiLabel2.Text = "=ExchangeCode";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(18, 34);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(180, 25);
            this.uiLabel9.TabIndex = 93;
            this.uiLabel9.Text = "=ViewExchange.DefaultOrderType";
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.bindingDataMember = "default_order_type";
            this.uiTextBox4.bindingDataSource = this.tableData;
            this.uiTextBox4.Location = new System.Drawing.Point(202, 36);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.Size = new System.Drawing.Size(116, 20);
            this.uiTextBox4.TabIndex = 92;
            this.uiTextBox4.Text = "uiTextBox4";
            this.uiTextBox4.Value = "uiTextBox4";
            // 
            // lblSplitOrderAction
            // 
            this.lblSplitOrderAction.Location = new System.Drawing.Point(16, 87);
            this.lblSplitOrderAction.Name = "lblSplitOrderAction";
            this.lblSplitOrderAction.Size = new System.Drawing.Size(180, 25);
            this.lblSplitOrderAction.TabIndex = 96;
            this.lblSplitOrderAction.Text = "=ViewExchange.SplitOrderAction";
            // 
            // cbSplitOrderAction
            // 
            this.cbSplitOrderAction.bindingDataMember = "split_order_action";
            this.cbSplitOrderAction.bindingDataSource = this.tableData;
            this.cbSplitOrderAction.DisplayMember = "valueField";
            this.cbSplitOrderAction.FormattingEnabled = true;
            this.cbSplitOrderAction.Location = new System.Drawing.Point(202, 90);
            // Items come from the SYS_LOOKUP lookup key with condition SPLIT_ORDER_ACTION and are
            // displayed by their valueField member.
            this.cbSplitOrderAction.lookupCondition = "SPLIT_ORDER_ACTION";
            this.cbSplitOrderAction.lookupKey = "SYS_LOOKUP";
            this.cbSplitOrderAction.Name = "cbSplitOrderAction";
            this.cbSplitOrderAction.showNullForDefaultInList = true;
            this.cbSplitOrderAction.Size = new System.Drawing.Size(182, 21);
            this.cbSplitOrderAction.TabIndex = 97;
            // 
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.bindingDataMember = "exchange_code";
            this.txtExchange.bindingDataSource = this.tableData;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout1;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtExchange.Location = new System.Drawing.Point(202, 11);
            // BeforeOK checks the selection against this box's TRADING_EXCHANGE lookup through
            // findSelectedRow.
            this.txtExchange.lookupKey = "TRADING_EXCHANGE";
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(116, 20);
            this.txtExchange.TabIndex = 94;
            this.txtExchange.ValueMember = "";
            // 
            // txtFunc
            // 
            this.txtFunc.bindingDataMember = "default_order_input_func";
            this.txtFunc.bindingDataSource = this.tableData;
            this.txtFunc.FormattingEnabled = true;
            this.txtFunc.Location = new System.Drawing.Point(202, 62);
            this.txtFunc.Name = "txtFunc";
            this.txtFunc.showNullForDefaultInList = true;
            this.txtFunc.Size = new System.Drawing.Size(428, 21);
            this.txtFunc.TabIndex = 79;
            // 
            // lblMaxOrderQty
            // 
            this.lblMaxOrderQty.Location = new System.Drawing.Point(16, 116);
            this.lblMaxOrderQty.Name = "lblMaxOrderQty";
            this.lblMaxOrderQty.Size = new System.Drawing.Size(180, 25);
            this.lblMaxOrderQty.TabIndex = 99;
            this.lblMaxOrderQty.Text = "=ViewExchange.MaxOrderQty";
            // 
            // txtMaxOrderQty
            // 
            this.txtMaxOrderQty.bindingDataMember = "max_order_qty";
            this.txtMaxOrderQty.bindingDataSource = this.tableData;
            // As a .NET custom numeric format, ##,# adds group separators, so 12345 shows as
            // 12,345.
            this.txtMaxOrderQty.formatString = "##,#";
            this.txtMaxOrderQty.Location = new System.Drawing.Point(202, 118);
            this.txtMaxOrderQty.Name = "txtMaxOrderQty";
            this.txtMaxOrderQty.Size = new System.Drawing.Size(116, 20);
            this.txtMaxOrderQty.TabIndex = 98;
            this.txtMaxOrderQty.Text = "uiTextBox1";
            this.txtMaxOrderQty.Value = "uiTextBox1";
            // 
            // ViewUserExchangeDetailInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblMaxOrderQty);
            this.Controls.Add(this.txtMaxOrderQty);
            this.Controls.Add(this.cbSplitOrderAction);
            this.Controls.Add(this.lblSplitOrderAction);
            this.Controls.Add(this.txtExchange);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiTextBox4);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.txtFunc);
            this.Controls.Add(this.uiLabel2);
            this.Name = "ViewUserExchangeDetailInput";
            this.Size = new System.Drawing.Size(645, 186);
            // These two handlers carry all of the editor's own rules: locking the key field and
            // checking before OK.
            this.ProtectKeyFields += new System.EventHandler(this.ViewUserExchangeDetailInput_ProtectKeyFields);
            this.BeforeOK += new System.EventHandler(this.ViewUserExchangeDetailInput_BeforeOK);
            // Each call moves its control to index 0, the front. The last call wins, so
            // lblMaxOrderQty ends frontmost and btnOK ends furthest back among these controls.
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.txtFunc, 0);
            this.Controls.SetChildIndex(this.uiLabel6, 0);
            this.Controls.SetChildIndex(this.uiTextBox4, 0);
            this.Controls.SetChildIndex(this.uiLabel9, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            this.Controls.SetChildIndex(this.lblSplitOrderAction, 0);
            this.Controls.SetChildIndex(this.cbSplitOrderAction, 0);
            this.Controls.SetChildIndex(this.txtMaxOrderQty, 0);
            this.Controls.SetChildIndex(this.lblMaxOrderQty, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.ResumeLayout(false);
            // Forces one layout pass after the layout was resumed without one.
            this.PerformLayout();

        }
        #endregion
    }
}
