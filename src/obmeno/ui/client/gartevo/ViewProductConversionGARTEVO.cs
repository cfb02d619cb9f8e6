/*
 * Converts client holdings of one product into the same product code listed on another exchange.
 * Picking a source exchange scopes and enables the product box; the user then picks a product and
 * a target exchange. Preview and Confirm both run checkFields first, which throws an application
 * exception if the source product, a distinct target exchange or the target product is missing.
 * Preview lists each nonzero position, while Confirm builds a withdrawal and deposit pair for each
 * nonzero position, asks for confirmation and sends the whole batch to the trading engine in one
 * call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.util;
using obmeno.common;
using mts.connection;
using lib.ui.buttons;

namespace obmeno.ui.client.gartevo
{
    /// <summary>
    /// Summary description for ViewProductConversionGARTEVO.
    /// </summary>
    public partial class ViewProductConversionGARTEVO : lib.ui.form.UIFunctionFormView
    {
        #region 建構及解建構

        public ViewProductConversionGARTEVO()
        {
            // Windows Form 設計工具支援的
            InitializeComponent();

            // The product box stays disabled until a non-empty source exchange is validated.
            this.fromProductCode.disable();
            // These handlers run on Validated, not on each value change, despite their names.
            this.fromExchange.Validated += new EventHandler(fromExchange_ValueChanged);
            this.toExchange.Validated += new EventHandler(toExchange_ValueChanged);
            this.preview.Click += new EventHandler(preview_Click);
            this.confirm.Click += new EventHandler(confirm_Click);
            // Permission is set before initializeUI so the screen starts in add mode.
            this.Permission = lib.core.Constant.PERM_ADD;
            // Runs at the end of construction, after the handlers and permission are in place.
            this.initializeUI();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fromExchange = new obmeno.control.TextBoxExchange();
            this.fromProductCode = new obmeno.control.TextBoxProduct();
            this.toExchange = new obmeno.control.TextBoxExchange();
            this.preview = new lib.ui.control.UIButton();
            this.confirm = new lib.ui.control.UIButton();
            this.SuspendLayout();
            // 
            // fromExchange
            // 
            this.fromExchange.Location = new System.Drawing.Point(12, 12);
            this.fromExchange.Name = "fromExchange";
            this.fromExchange.Size = new System.Drawing.Size(120, 20);
            // 
            // fromProductCode
            // 
            this.fromProductCode.Location = new System.Drawing.Point(140, 12);
            this.fromProductCode.Name = "fromProductCode";
            this.fromProductCode.Size = new System.Drawing.Size(120, 20);
            // 
            // toExchange
            // 
            this.toExchange.Location = new System.Drawing.Point(12, 40);
            this.toExchange.Name = "toExchange";
            this.toExchange.Size = new System.Drawing.Size(120, 20);
            // 
            // preview
            // 
            this.preview.Location = new System.Drawing.Point(12, 70);
            this.preview.Name = "preview";
            this.preview.Size = new System.Drawing.Size(75, 23);
            this.preview.Text = "Preview";
            // 
            // confirm
            // 
            this.confirm.Location = new System.Drawing.Point(95, 70);
            this.confirm.Name = "confirm";
            this.confirm.Size = new System.Drawing.Size(75, 23);
            this.confirm.Text = "Confirm";
            // 
            // ViewProductConversionGARTEVO
            // 
            this.Controls.Add(this.fromExchange);
            this.Controls.Add(this.fromProductCode);
            this.Controls.Add(this.toExchange);
            this.Controls.Add(this.preview);
            this.Controls.Add(this.confirm);
            this.Name = "ViewProductConversionGARTEVO";
            this.Size = new System.Drawing.Size(280, 105);
            this.ResumeLayout(false);
        }

        private obmeno.control.TextBoxExchange fromExchange;
        private obmeno.control.TextBoxProduct fromProductCode;
        private obmeno.control.TextBoxExchange toExchange;
        private lib.ui.control.UIButton preview;
        private lib.ui.control.UIButton confirm;
        #endregion

        #region addRecord事件
        /// <summary>The product is looked up on the exchange picked: the box opens for it, empty.</summary>
        private void fromExchange_ValueChanged(object sender, EventArgs e)
        {
            // The product is cleared first so a code picked for the old exchange does not carry
            // over.
            this.fromProductCode.clearText();
            this.fromProductCode.exchangeCode = this.fromExchange.Text;
            this.fromProductCode.Enabled = !Library.isEmpty(this.fromExchange.Text);
        }

        private void toExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>The product to convert: its code on the exchange picked.</summary>
        private System.Data.DataRow fromProduct()
        {
            // The exchange is set again here so the lookup always uses the exchange box's current
            // text.
            this.fromProductCode.exchangeCode = this.fromExchange.Text;
            return this.fromProductCode.findProductInfo();
        }

        /// <summary>The product of the same code on the exchange converted to.</summary>
        private System.Data.DataRow toProduct()
        {
            // Key is exchange, colon, trimmed code: target "NEW" and code " 123 " give "NEW:123".
            return obmeno.info.MTSClientInfo.findProductById(this.toExchange.Text + ":" + this.fromProductCode.Text.Trim());
        }

        /// <summary>
        /// The product must be found on the exchange it is converted from, and the same code on
        /// another exchange, the one converted to.
        /// </summary>
        private Boolean checkFields()
        {
            if (fromProduct() == null)
            {
                throw new lib.exception.AppException("Error.NotFound", "=Product");
            }
            // A plain string comparison, so any difference in text counts as another exchange.
            if (Library.isEmpty(this.toExchange.Text) || this.toExchange.Text == this.fromExchange.Text)
            {
                throw new lib.exception.AppException("Error.InvalidValue", "=Exchange", this.toExchange.Text);
            }
            if (toProduct() == null)
            {
                throw new lib.exception.AppException("Error.RecordNotFound", this.toExchange.Text + ":" + this.fromProductCode.Text.Trim());
            }
            // Failures leave by exception, so callers get true or an exception that propagates out
            // of the click handler.
            return true;
        }

        /// <summary>The positions held in the product converted from (account, name, quantity, average cost).</summary>
        private System.Data.DataTable positions()
        {
            lib.data.ParameterRow l_conditions = new lib.data.ParameterRow();
            // Looks the source product up again rather than reusing a result from checkFields.
            l_conditions.addParameter("product_id", fromProduct()["product_id"].ToString());
            // The named query receives only the product_id parameter and returns every position
            // row for it.
            return lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewProductConversionGARTEVO.GetPositions", l_conditions);
        }

        //修改添加轉換數據
        /// <summary>Shows the positions that the conversion would move, one line an account.</summary>
        private void preview_Click(object sender, EventArgs e)
        {
            if (!checkFields())
            {
                return;
            }
            System.Text.StringBuilder l_text = new System.Text.StringBuilder(lib.info.ClientInfo.msg("ViewProductConversion.Preview",
                fromProduct()["product_id"], toProduct()["product_id"]));
            // Zero quantities are filtered out here, matching the skip in confirm_Click.
            foreach (System.Data.DataRow l_position in positions().Select("qty <> 0"))
            {
                // Quantity format: 12345.5 shows as "12,345.5", and 100 shows as "100".
                l_text.Append(Environment.NewLine).Append(l_position["client_acc_code"]).Append(" ").Append(l_position["client_acc_name"])
                    .Append(" ").Append(Library.toDecimal(l_position["qty"]).ToString("#,##0.####"));
            }
            lib.util.ClientLib.showMessage(this, l_text.ToString());
        }

        /// <summary>
        /// Moves each position of the product to the same product on the other exchange, at its
        /// average cost: a withdrawal of the one and a deposit of the other, approved as filed.
        /// </summary>
        private void confirm_Click(object sender, EventArgs e)
        {
            if (!checkFields())
            {
                return;
            }
            string l_from = fromProduct()["product_id"].ToString();
            string l_to = toProduct()["product_id"].ToString();
            System.Collections.Generic.List<obmeno.order.CaccProductMoveInfo> l_moves = new System.Collections.Generic.List<obmeno.order.CaccProductMoveInfo>();
            foreach (System.Data.DataRow l_position in positions().Rows)
            {
                decimal l_qty = Library.toDecimal(l_position["qty"]);
                if (l_qty == 0)
                {
                    continue;
                }
                // Source leg first, then target leg: a position of 300 yields -300 on the source
                // and +300 on the target.
                foreach (string l_product in new string[] { l_from, l_to })
                {
                    obmeno.order.CaccProductMoveInfo l_move = new obmeno.order.CaccProductMoveInfo();
                    l_move.client_acc_id = l_position["client_acc_id"].ToString();
                    l_move.product_id = l_product;
                    l_move.qty = l_product == l_from ? -l_qty : l_qty;
                    // Both legs use the same average cost, so the holding moves across at an
                    // unchanged cost.
                    l_move.price = Library.toDecimal(l_position["avg_cost"]);
                    l_move.status = "A";
                    l_move.remark = lib.info.ClientInfo.msg("ViewProductConversion.Remark", l_from, l_to);
                    l_moves.Add(l_move);
                }
            }
            // Two moves per position, so halving the count gives the number of positions: 3
            // positions make 6 moves and show 3. Any answer but Yes returns before anything is
            // sent.
            if (lib.util.ClientLib.showConfirm(this, lib.info.ClientInfo.msg("ViewProductConversion.Confirm", l_moves.Count / 2, l_from, l_to), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            ((obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).insertCaccProductByBatch(l_moves.ToArray());
            // Shown only after the batch call returns without throwing.
            lib.util.ClientLib.showMessage(this, lib.info.ClientInfo.msg("ViewProductConversion.Done", l_moves.Count / 2, l_from, l_to));
        }

        #endregion


    }

}
