/*
 * For the client group typed in uiTextBox2, compares each account's outstanding buy value with the
 * sum of its limits and shows one row per account in gridResult. The accounts come from the
 * ClientOrderGroup.GetCaccAllocation query. Each account's outstanding orders and limits come from
 * the server trading engine. Any failure, including an empty group, goes to Library.errHandle, and
 * the grid keeps what it showed before.
 */
using System;
using lib.ui.appform;
using lib.ui.form;
using lib.config.dc;
using lib.config.dc.attribute;
using lib.client;
using lib.ui.util;
using lib.ui.control;
using lib.ui.validator;
using System.Windows.Forms;
using obmeno.common.dto;
using lib.client.wrapper;
using obmeno.common.wrapper;
using lib;
using obmeno.common;
using Janus.Windows.GridEX;
using obmeno.common.statistic;
using lib.common;
using obmeno.common.util;
using lib.util;
using lib.common.dialog;
using obmeno.common.dialog;
using obmeno.common.webservice;
using obmeno.common.webservice.wrapper;
using lib.exception;
using lib.ui.constant;
using lib.ui.dialog;


namespace obmeno.ui
{
    public partial class ViewOrderCreditCheck : lib.ui.form.UIFunctionFormView
    {
         public ViewOrderCreditCheck()
         {
           InitializeComponent();
         }

        /// <summary>
        /// The only action on this form, wired to the "Check OS Order" button: each account of the
        /// client group has the value of its outstanding buy orders checked against its trading limit.
        /// </summary>
        private void btnCheckOsOrder_Click(object sender, EventArgs e)
        {
            try
            {
                lib.data.ParameterRow l_conditions = new lib.data.ParameterRow();
                // Leading and trailing spaces are removed, so " G1001118 " is queried as
                // "G1001118".
                l_conditions.addParameter("group_code", uiTextBox2.Text.Trim());
                System.Data.DataTable l_caccs = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ClientOrderGroup.GetCaccAllocation", l_conditions);
                // An unknown group or one with no accounts raises AppException with a message key.
                // The catch below passes it to errHandle.
                if (l_caccs.Rows.Count == 0)
                {
                    throw new AppException("Msg.RecordNotFound");
                }
                // The engine is looked up once per click and shared by every account in the loop.
                obmeno.order.ITradingEngine l_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
                System.Data.DataTable l_result = new System.Data.DataTable("credit_check");
                // The column names match the keys of gridResult's column styles, which is how each
                // value reaches the header set up in InitializeComponent.
                l_result.Columns.Add("client_acc_code", typeof(string));
                l_result.Columns.Add("os_buy_amt", typeof(decimal));
                l_result.Columns.Add("limit_amt", typeof(decimal));
                l_result.Columns.Add("excess_amt", typeof(decimal));
                l_result.Columns.Add("result", typeof(string));
                foreach (System.Data.DataRow l_cacc in l_caccs.Rows)
                {
                    string l_cacc_id = Library.toString(l_cacc["client_acc_id"]);
                    decimal l_amount = 0;
                    foreach (System.Data.DataRow l_order in l_engine.getCaccOutstandOrders(l_cacc_id).Rows)
                    {
                        // Only buy orders add to the amount. Sell orders are skipped.
                        if (obmeno.order.BSFlag.Buy.Equals(l_order["bs_flag"]))
                        {
                            // Each buy adds outstanding quantity times price. For example, 200
                            // left at 12.5 adds 2500.
                            l_amount += Library.toDecimal(l_order["outstand_qty"]) * Library.toDecimal(l_order["price"]);
                        }
                    }
                    decimal l_limit = 0;
                    // Adds up limit_amt over every row of the "limits" table. If the table has no
                    // rows, the limit stays 0, so any buy amount counts as excess.
                    foreach (System.Data.DataRow l_row in l_engine.getCaccOtherInfo(l_cacc_id).Tables["limits"].Rows)
                    {
                        l_limit += Library.toDecimal(l_row["limit_amt"]);
                    }
                    // Excess never goes below zero. With an amount of 2500, a limit of 3000 gives
                    // 0 and a limit of 2000 gives 500.
                    decimal l_excess = Math.Max(0, l_amount - l_limit);
                    // The result text is a localized message, chosen by whether the excess is
                    // above zero.
                    l_result.Rows.Add(l_cacc["client_acc_code"], l_amount, l_limit, l_excess, lib.info.ClientInfo.msg(l_excess > 0 ? "ViewOrderCreditCheck.Exceeded" : "ViewOrderCreditCheck.WithinLimit"));
                }
                // The grid is bound only after every account is done. An exception partway through
                // leaves the grid unchanged.
                gridResult.DataSource = l_result;
            }
            catch (Exception ex)
            {
                Library.errHandle(this, ex);
            }
        }


      /// <summary>
      /// Designer components are released before the base form is disposed.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        // Designer components are released before the base form is disposed.
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// The entity and client group boxes start with fixed values, and the config box starts
      /// empty.
      /// </summary>
      private void InitializeComponent()
      {
        this.uiTextBox1 = new lib.ui.control.UITextBox();
        this.uiTextBox2 = new lib.ui.control.UITextBox();
        this.uiTextBox3 = new lib.ui.control.UITextBox();
        this.uiLabel1 = new lib.ui.control.UILabel();
        this.uiLabel2 = new lib.ui.control.UILabel();
        this.uiLabel3 = new lib.ui.control.UILabel();
        this.uiButton1 = new lib.ui.control.UIButton();
        this.gridResult = new lib.ui.control.UIGrid();
        this.SuspendLayout();
        // 
        // uiTextBox1
        // 
        this.uiTextBox1.AlertColor = System.Drawing.Color.Empty;
        this.uiTextBox1.BackColor = System.Drawing.SystemColors.Window;
        this.uiTextBox1.BorderColor = System.Drawing.Color.Black;
        this.uiTextBox1.DropDownButtonMinWidth = 0;
        this.uiTextBox1.FocusBackColor = System.Drawing.Color.Empty;
        this.uiTextBox1.Location = new System.Drawing.Point(151, 27);
        this.uiTextBox1.Name = "uiTextBox1";
        this.uiTextBox1.Size = new System.Drawing.Size(90, 21);
        this.uiTextBox1.TabIndex = 0;
        this.uiTextBox1.Text = "1001118";
        // 
        // uiTextBox2
        // 
        this.uiTextBox2.AlertColor = System.Drawing.Color.Empty;
        this.uiTextBox2.BackColor = System.Drawing.SystemColors.Window;
        this.uiTextBox2.BorderColor = System.Drawing.Color.Black;
        this.uiTextBox2.DropDownButtonMinWidth = 0;
        this.uiTextBox2.FocusBackColor = System.Drawing.Color.Empty;
        this.uiTextBox2.Location = new System.Drawing.Point(151, 64);
        this.uiTextBox2.Name = "uiTextBox2";
        this.uiTextBox2.Size = new System.Drawing.Size(90, 21);
        this.uiTextBox2.TabIndex = 1;
        this.uiTextBox2.Text = "G1001118";
        // 
        // uiTextBox3
        // 
        this.uiTextBox3.AlertColor = System.Drawing.Color.Empty;
        this.uiTextBox3.BackColor = System.Drawing.SystemColors.Window;
        this.uiTextBox3.BorderColor = System.Drawing.Color.Black;
        this.uiTextBox3.DropDownButtonMinWidth = 0;
        this.uiTextBox3.FocusBackColor = System.Drawing.Color.Empty;
        this.uiTextBox3.Location = new System.Drawing.Point(151, 104);
        this.uiTextBox3.Name = "uiTextBox3";
        this.uiTextBox3.Size = new System.Drawing.Size(90, 21);
        this.uiTextBox3.TabIndex = 2;
        // 
        // uiLabel1
        // 
        this.uiLabel1.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel1.AutoScaleSizing = true;
        this.uiLabel1.Location = new System.Drawing.Point(32, 28);
        this.uiLabel1.Name = "uiLabel1";
        this.uiLabel1.Size = new System.Drawing.Size(110, 23);
        this.uiLabel1.TabIndex = 3;
        this.uiLabel1.Text = "Entity ID";
        this.uiLabel1.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiLabel2
        // 
        this.uiLabel2.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel2.AutoScaleSizing = true;
        this.uiLabel2.Location = new System.Drawing.Point(32, 64);
        this.uiLabel2.Name = "uiLabel2";
        this.uiLabel2.Size = new System.Drawing.Size(110, 20);
        this.uiLabel2.TabIndex = 3;
        this.uiLabel2.Text = "Client Gorup";
        this.uiLabel2.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiLabel3
        // 
        this.uiLabel3.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel3.AutoScaleSizing = true;
        this.uiLabel3.Location = new System.Drawing.Point(32, 104);
        this.uiLabel3.Name = "uiLabel3";
        this.uiLabel3.Size = new System.Drawing.Size(110, 20);
        this.uiLabel3.TabIndex = 3;
        this.uiLabel3.Text = "Config";
        this.uiLabel3.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiButton1
        // 
        this.uiButton1.BackColor = System.Drawing.SystemColors.Window;
        this.uiButton1.BeepOnClick = false;
        this.uiButton1.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.uiButton1.Location = new System.Drawing.Point(264, 27);
        this.uiButton1.Name = "uiButton1";
        this.uiButton1.Size = new System.Drawing.Size(110, 26);
        this.uiButton1.TabIndex = 4;
        this.uiButton1.Text = "Check OS Order";
        this.uiButton1.Click += new System.EventHandler(this.btnCheckOsOrder_Click);
        // 
        // ViewOrderCreditCheck
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(722, 420);
        // 
        // gridResult
        // 
        this.gridResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.gridResult.Location = new System.Drawing.Point(32, 140);
        this.gridResult.Name = "gridResult";
        this.gridResult.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            new lib.ui.control.UIGridColumnStyle { key = "client_acc_code", headerText = "=ClientAcc" },
            new lib.ui.control.UIGridColumnStyle { key = "os_buy_amt", headerText = "=ViewOrderCreditCheck.OSBuyAmt" },
            new lib.ui.control.UIGridColumnStyle { key = "limit_amt", headerText = "=LimitAmount" },
            new lib.ui.control.UIGridColumnStyle { key = "excess_amt", headerText = "=ViewOrderCreditCheck.ExcessAmt" },
            new lib.ui.control.UIGridColumnStyle { key = "result", headerText = "=ViewOrderCreditCheck.Result" }});
        this.gridResult.Size = new System.Drawing.Size(660, 260);
        this.gridResult.TabIndex = 5;
        this.Controls.Add(this.gridResult);
        this.Controls.Add(this.uiButton1);
        this.Controls.Add(this.uiLabel3);
        this.Controls.Add(this.uiLabel2);
        this.Controls.Add(this.uiLabel1);
        this.Controls.Add(this.uiTextBox3);
        this.Controls.Add(this.uiTextBox2);
        this.Controls.Add(this.uiTextBox1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ViewOrderCreditCheck";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "ViewOrderCreditCheck";
        this.ResumeLayout(false);
        this.PerformLayout();

      }
      #endregion
    }
}
