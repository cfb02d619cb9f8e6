/*
 * Edits one order-input shortcut row whose controls bind to columns of an in-memory table, with
 * the base view supplying the row being edited. Choosing an exchange narrows the order type list
 * through setExchange and clears the order type and product already in the row. Validating a
 * product carries its lot size and price code into the quantity and price boxes. On load the
 * narrowing and lookups are replayed from the row's stored values, and OK checks four required
 * fields, stamps the logged-on user and commits the edit before closing the form with an OK
 * result.
 */
namespace obmeno.ui
{
    using lib.exception;
    using lib.info;
    using lib.ui.appform;
    using lib.ui.control;
    using lib.ui.events;
    using lib.util;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using obmeno.control;
    using obmeno.info;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ViewOrderInputShortcutEdit : UIDataRowView
    {
        private UIButton btnCancel;
        private UIButton btnOK;
        private IContainer components;
        private UILabel lblBS;
        private UIShortcutKeyEdit keyExit;
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel7;
        private UICheckBox uiCheckBox1;
        private TextBoxClient txtCacc;
        private UICombo txtBS;
        protected UICombo txtOrderType;
        private TextBoxExchange txtExchange;
        private TextBoxPrice txtPrice;
        private TextBoxProduct txtProduct;
        private TextBoxQty txtQty;
        /// <summary>
        /// Holds the single table every control binds to; InitializeComponent gives it text columns
        /// except price, price_delta and qty, which are decimal.
        /// </summary>
        private DataSet dataSet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputShortcutEdit()
        {
            this.InitializeComponent();
            // The view sets up its controls last to first, so the exchange box takes its first row before the
            // order type box has its list, which setExchange narrows: the list is read here.
            this.txtOrderType.initializeUI();
            this.Text = ClientInfo.msg("ViewClientOrderInput.SetupShortcut");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The user is stamped before the checks, so if one throws the value stays in the row,
            // but endCurrentEdit and the dialog result are skipped.
            DataRow row = base.dataRow;
            row["user_code"] = ClientInfo.CurrentLogonUser;
            // Fields are checked in a fixed order and the first empty one throws, so the user is
            // told about one missing field at a time.
            if (Library.isEmpty(row["bs_flag"]))
            {
                throw new AppException("Error.NullValue", new string[] { "=BS" });
            }
            if (Library.isEmpty(row["exchange_code"]))
            {
                throw new AppException("Error.NullValue", new string[] { "=Exchange" });
            }
            if (Library.isEmpty(row["order_type"]))
            {
                throw new AppException("Error.NullValue", new string[] { "=OrderType" });
            }
            if (Library.isEmpty(row["shortcut_key_code"]))
            {
                throw new AppException("Error.NullValue", new string[] { "=ShortcutKey" });
            }
            // For exchange and order type pairs that MTSInfo reports as having no price, any
            // entered price is replaced with 0 before committing.
            if (MTSInfo.isNullPrice(row["exchange_code"].ToString(), row["order_type"].ToString()))
            {
                row["price"] = 0;
            }
            base.endCurrentEdit(base.tableData);
            // Setting DialogResult on a modal form closes it and reports OK to the caller.
            base.FindForm().DialogResult = DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            GridEXLayout layout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewOrderInputShortcutEdit));
            GridEXLayout layout2 = new GridEXLayout();
            GridEXLayout layout3 = new GridEXLayout();
            this.uiLabel1 = new UILabel();
            this.txtProduct = new TextBoxProduct();
            this.txtExchange = new TextBoxExchange();
            this.uiLabel2 = new UILabel();
            this.txtOrderType = new UICombo();
            this.uiLabel7 = new UILabel();
            this.txtPrice = new TextBoxPrice();
            this.uiLabel3 = new UILabel();
            this.lblBS = new UILabel();
            this.txtBS = new UICombo();
            this.keyExit = new UIShortcutKeyEdit();
            this.btnOK = new UIButton();
            this.btnCancel = new UIButton();
            this.txtQty = new TextBoxQty();
            this.uiLabel4 = new UILabel();
            this.uiLabel5 = new UILabel();
            this.txtCacc = new TextBoxClient();
            this.uiCheckBox1 = new UICheckBox();
            this.dataSet = new DataSet();
            this.tableData = new DataTable("user_order_input_shortcut");
            this.dataSet.Tables.Add(this.tableData);
            this.dataSet.BeginInit();
            this.tableData.BeginInit();
            this.tableData.Columns.Add("shortcut_key_code");
            this.tableData.Columns.Add("bs_flag");
            this.tableData.Columns.Add("order_type");
            this.tableData.Columns.Add("product_code");
            this.tableData.Columns.Add("exchange_code");
            this.tableData.Columns.Add("price", typeof(decimal));
            this.tableData.Columns.Add("price_delta", typeof(decimal));
            this.tableData.Columns.Add("qty", typeof(decimal));
            this.tableData.Columns.Add("client_acc_code");
            this.tableData.Columns.Add("auto_send").DefaultValue = "N";
            this.tableData.Columns.Add("user_code");
            base.SuspendLayout();
            this.uiLabel1.Location = new Point(8, 0x98);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(100, 0x17);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "=ShortcutKey";
            this.txtProduct.bindingDataMember = "product_code";
            this.txtProduct.bindingDataSource = this.tableData;
            this.txtProduct.Location = new Point(0xc0, 0x38);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new Size(0x58, 0x16);
            this.txtProduct.TabIndex = 8;
            this.txtProduct.Validated += new EventHandler(this.txtProduct_Validated);
            this.txtExchange.BackColor = SystemColors.Window;
            this.txtExchange.bindingDataMember = "exchange_code";
            this.txtExchange.bindingDataSource = this.tableData;
            this.txtExchange.ComboStyle = ComboStyle.DropDownList;
            this.txtExchange.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            layout.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.txtExchange.DesignTimeLayout = layout;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = ImageVerticalAlignment.Center;
            this.txtExchange.Location = new Point(0x70, 0x38);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.setFirstRowDefault = true;
            this.txtExchange.Size = new Size(0x48, 0x16);
            this.txtExchange.TabIndex = 7;
            this.txtExchange.ValueMember = "";
            this.txtExchange.Validated += new EventHandler(this.txtExchange_Validated);
            this.txtExchange.LookupValueChanged += new LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
            this.uiLabel2.Location = new Point(0x38, 0x38);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(0x38, 0x17);
            this.uiLabel2.TabIndex = 6;
            this.uiLabel2.Text = "=Product";
            this.txtOrderType.BackColor = SystemColors.Window;
            this.txtOrderType.bindingDataMember = "order_type";
            this.txtOrderType.bindingDataSource = this.tableData;
            this.txtOrderType.ComboStyle = ComboStyle.DropDownList;
            this.txtOrderType.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            layout2.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtOrderType.DesignTimeLayout = layout2;
            this.txtOrderType.DisplayMember = "";
            this.txtOrderType.ForeColor = SystemColors.WindowText;
            this.txtOrderType.ImageVerticalAlignment = ImageVerticalAlignment.Center;
            this.txtOrderType.Location = new Point(0x70, 80);
            this.txtOrderType.lookupKey = "ORDER_TYPE";
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.Size = new Size(0xa8, 0x16);
            this.txtOrderType.TabIndex = 0x18;
            this.txtOrderType.ValueMember = "";
            this.uiLabel7.Location = new Point(0x24, 80);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new Size(0x4c, 0x17);
            this.uiLabel7.TabIndex = 0x17;
            this.uiLabel7.Text = "=OrderType";
            this.txtPrice.bindingDataMember = "price";
            this.txtPrice.bindingDataSource = this.tableData;
            this.txtPrice.decimalDenom = new decimal(new int[4]);
            this.txtPrice.Location = new Point(0x70, 0x68);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(0x48, 0x16);
            this.txtPrice.TabIndex = 0x16;
            this.txtPrice.Text = "0";
            this.txtPrice.Value = new decimal(new int[4]);
            this.txtPrice.WordWrap = false;
            this.uiLabel3.Location = new Point(0x38, 0x68);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(0x38, 0x17);
            this.uiLabel3.TabIndex = 0x15;
            this.uiLabel3.Text = "=Price";
            this.lblBS.Location = new Point(0x20, 8);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new Size(0x4c, 0x17);
            this.lblBS.TabIndex = 20;
            this.lblBS.Text = "=B/S";
            this.txtBS.BackColor = SystemColors.Window;
            this.txtBS.bindingDataMember = "bs_flag";
            this.txtBS.bindingDataSource = this.tableData;
            this.txtBS.ComboStyle = ComboStyle.DropDownList;
            this.txtBS.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            layout3.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtBS.DesignTimeLayout = layout3;
            this.txtBS.DisplayMember = "";
            this.txtBS.ForeColor = SystemColors.WindowText;
            this.txtBS.ImageVerticalAlignment = ImageVerticalAlignment.Center;
            this.txtBS.Location = new Point(0x70, 8);
            this.txtBS.lookupCondition = "B/S";
            this.txtBS.lookupKey = "SYS_LOOKUP";
            this.txtBS.Name = "txtBS";
            this.txtBS.Size = new Size(0xa8, 0x16);
            this.txtBS.TabIndex = 0x13;
            this.txtBS.ValueMember = "";
            this.txtBS.ValueChanged += new EventHandler(this.txtBS_ValueChanged);
            this.keyExit.bindingDataMember = "shortcut_key_code";
            this.keyExit.bindingDataSource = this.tableData;
            this.keyExit.KeyText = "";
            this.keyExit.Location = new Point(0x70, 0x98);
            this.keyExit.Name = "keyExit";
            this.keyExit.Size = new Size(0xa8, 0x18);
            this.keyExit.TabIndex = 0x19;
            this.keyExit.Tag = "";
            this.btnOK.imageSize = new Size(0x18, 0x18);
            this.btnOK.Location = new Point(0x42, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 30);
            this.btnOK.TabIndex = 0x1a;
            this.btnOK.Text = "=Btn.OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.imageSize = new Size(0x18, 0x18);
            this.btnCancel.Location = new Point(0x93, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 30);
            this.btnCancel.TabIndex = 0x1b;
            this.btnCancel.Text = "=Btn.Cancel";
            this.txtQty.bindingDataMember = "qty";
            this.txtQty.bindingDataSource = this.tableData;
            this.txtQty.changeSize = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.txtQty.Location = new Point(0x70, 0x80);
            this.txtQty.lotSize = new decimal(new int[4]);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(0x48, 0x16);
            this.txtQty.TabIndex = 0x1d;
            this.txtQty.Text = "0";
            this.txtQty.Value = new decimal(new int[4]);
            this.txtQty.WordWrap = false;
            this.uiLabel4.Location = new Point(0x40, 0x80);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(0x30, 0x17);
            this.uiLabel4.TabIndex = 0x1c;
            this.uiLabel4.Text = "=Qty";
            this.uiLabel5.Location = new Point(40, 0x20);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new Size(0x48, 0x17);
            this.uiLabel5.TabIndex = 0x1f;
            this.uiLabel5.Tag = "LABEL";
            this.uiLabel5.Text = "=ClientAcc";
            this.txtCacc.bindingDataMember = "client_acc_code";
            this.txtCacc.bindingDataSource = this.tableData;
            this.txtCacc.Callback = null;
            this.txtCacc.Location = new Point(0x70, 0x20);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new Size(0x60, 0x16);
            this.txtCacc.TabIndex = 30;
            this.txtCacc.Tag = "";
            this.uiCheckBox1.AutoSize = false;
            this.uiCheckBox1.bindingDataMember = "auto_send";
            this.uiCheckBox1.bindingDataSource = this.tableData;
            this.uiCheckBox1.dataType = DataType.Integer;
            this.uiCheckBox1.Location = new Point(0x70, 180);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Size = new Size(0xa8, 0x18);
            this.uiCheckBox1.TabIndex = 0x20;
            this.uiCheckBox1.Text = "=ViewOrderInputShortcutEdit.AutoSend";
            this.uiCheckBox1.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.Controls.Add(this.uiLabel5);
            base.Controls.Add(this.txtCacc);
            base.Controls.Add(this.txtQty);
            base.Controls.Add(this.uiCheckBox1);
            base.Controls.Add(this.uiLabel4);
            base.Controls.Add(this.keyExit);
            base.Controls.Add(this.txtOrderType);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.uiLabel7);
            base.Controls.Add(this.txtPrice);
            base.Controls.Add(this.uiLabel3);
            base.Controls.Add(this.lblBS);
            base.Controls.Add(this.txtBS);
            base.Controls.Add(this.txtProduct);
            base.Controls.Add(this.txtExchange);
            base.Controls.Add(this.uiLabel2);
            base.Controls.Add(this.uiLabel1);
            base.Name = "ViewOrderInputShortcutEdit";
            base.Size = new Size(300, 0xfe);
            this.Load += new EventHandler(this.ViewOrderInputShortcutEdit_Load);
            base.Controls.SetChildIndex(this.uiLabel1, 0);
            base.Controls.SetChildIndex(this.uiLabel2, 0);
            base.Controls.SetChildIndex(this.txtExchange, 0);
            base.Controls.SetChildIndex(this.txtProduct, 0);
            base.Controls.SetChildIndex(this.txtBS, 0);
            base.Controls.SetChildIndex(this.lblBS, 0);
            base.Controls.SetChildIndex(this.uiLabel3, 0);
            base.Controls.SetChildIndex(this.txtPrice, 0);
            base.Controls.SetChildIndex(this.uiLabel7, 0);
            base.Controls.SetChildIndex(this.btnOK, 0);
            base.Controls.SetChildIndex(this.btnCancel, 0);
            base.Controls.SetChildIndex(this.txtOrderType, 0);
            base.Controls.SetChildIndex(this.keyExit, 0);
            base.Controls.SetChildIndex(this.uiLabel4, 0);
            base.Controls.SetChildIndex(this.uiCheckBox1, 0);
            base.Controls.SetChildIndex(this.txtQty, 0);
            base.Controls.SetChildIndex(this.txtCacc, 0);
            base.Controls.SetChildIndex(this.uiLabel5, 0);
            this.dataSet.EndInit();
            this.tableData.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setExchange(string a_exchange)
        {
            this.txtProduct.exchangeCode = a_exchange;
            // Filtering the DefaultView leaves the combo showing only order types whose
            // exchange_code equals the given code.
            DataTable dataSource = this.txtOrderType.DataSource as DataTable;
            dataSource.DefaultView.RowFilter = "exchange_code = '" + a_exchange + "'";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtBS_ValueChanged(object sender, EventArgs e)
        {
            // The combo and its label get the same colour, taken from the B/S flag value.
            this.txtBS.ForeColor = MTSInfo.getBSFlagColor(this.txtBS.Value.ToString());
            this.lblBS.ForeColor = MTSInfo.getBSFlagColor(this.txtBS.Value.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            try
            {
                // A null selectedRow means no exchange row was picked, and the row is then left as
                // it is.
                if (e.selectedRow != null)
                {
                    this.setExchange(e.selectedRow["exchange_code"].ToString());
                    DataRow row = base.currentEditingRow(this.tableData);
                    // A stored order type or product may not belong to the new exchange, so both
                    // are cleared and committed at once, letting the bound boxes show the blanks.
                    row["order_type"] = DBNull.Value;
                    row["product_code"] = DBNull.Value;
                    base.endCurrentEdit(base.tableData);
                }
            }
            catch (Exception exception)
            {
                // Errors are passed to ClientLib.errHandle instead of escaping the event handler.
                ClientLib.errHandle(this, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtExchange_Validated(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_Validated(object sender, EventArgs e)
        {
            if (this.txtProduct.isValidProduct())
            {
                // A valid product supplies lot_size for quantity entry and ps_code for price
                // entry; an invalid one resets both so a previous product's settings do not
                // linger.
                this.txtQty.lotSize = Convert.ToDecimal(this.txtProduct.productInfo["lot_size"]);
                this.txtPrice.psCode = this.txtProduct.productInfo["ps_code"].ToString();
            }
            else
            {
                this.txtQty.lotSize = 0M;
                this.txtPrice.psCode = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputShortcutEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Cancel becomes the form's cancel button, so Escape triggers it and its
                // DialogResult closes the form with Cancel.
                base.FindForm().CancelButton = this.btnCancel;
                DataRow row = base.dataRow;
                if (!Library.isEmpty(row["exchange_code"]))
                {
                    // setExchange is called directly rather than through the lookup handler, so
                    // the stored order type and product are kept while the list is narrowed.
                    this.setExchange(row["exchange_code"].ToString());
                }
                if (!Library.isEmpty(row["product_code"]))
                {
                    this.txtProduct.setProductCode(row["product_code"].ToString());
                }
                if (!Library.isEmpty(row["client_acc_code"]))
                {
                    this.txtCacc.setClientAccCode(row["client_acc_code"].ToString());
                }
            }
            catch (Exception exception)
            {
                ClientLib.errHandle(this, exception);
            }
            // Focus moves to the B/S box even when the block above failed, since this call is
            // outside the try.
            ClientLib.setFocus(this, this.txtBS);
        }
    }
}
