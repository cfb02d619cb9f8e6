/*
 * Shows and edits the loan-approval usage amount of one client account, which is entered and
 * displayed in millions. On load the account box is filled from the shared context and refreshData
 * runs. When the context has no account, it defaults to "AA01" with the business day as entry
 * date. Both refreshData and the Update handler run their service calls inside backgroundProcess
 * and go through invokeGUIThread to touch the text boxes. Update looks up the account's row for
 * the c_loan_approval_limit code and inserts a filled-in record. For an account that already had a
 * row, it then sends an update and either refreshes or shows the returned warnings.
 */
using System;
using System.Data;
using lib.ui.form;
using lib.ui.control;
using lib.ui.appform;
using lib.client;
using lib.common;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using Dapfor.Net;
using Dapfor.Net.Middleware;
using Dapfor.Net.Ui;

using obmeno.common;
using obmeno.common.DapforBusinessData;
using lib.ui.resources;
using lib.ui.message;
using obmeno.common.resources;
using lib.app.misc;
using lib.ui.behavioral;
using MTSClient.PresentationLayer.SepView;
using Dapfor.UtilityF;

namespace obmeno.ui
{
    /** @brief 貸入承認使用額更新 */
    public partial class ViewLoanApprovalUsage : UIFunctionFormView
    {
        public ViewLoanApprovalUsage()
        {
            InitializeComponent();

            this.btnUpdate.Click += btnUpdate_Click;
            this.txtClientAccountID.AcceptButton = btnRefresh;

            this.Load += (sender, args) =>
            {
                // An empty or null context account falls back to "AA01" with the current business
                // day as its entry date. Otherwise the context values are shown as they are.
                if (this.context.ClientAcc == "" || this.context.ClientAcc == null)
                {
                    this.context.ClientAcc = "AA01";
                    this.context.CaccEntryDate = lib.app.Helper.getBusinessDayAsDate();
                }
                this.txtClientAccountID.Text = this.context.ClientAcc;
                refreshData();
            };
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The service calls run inside backgroundProcess, and each text-box read or write is
            // routed through invokeGUIThread. The box values are copied into locals for the rest
            // of the work.
            backgroundProcess.run(new ProcessStart((p, s) =>
            {
                string l_clientAccountID = null;
                string l_usageAmountText = null;
                this.invokeGUIThread(new Procedure(() =>
                {
                    l_clientAccountID = txtClientAccountID.Text;
                    l_usageAmountText = txtUsageAmount.Text;
                }));
                decimal l_usageAmount;
                // Text that does not parse as a decimal, including empty text, selects and focuses
                // the amount box and ends the handler before any select or save.
                if (!decimal.TryParse(l_usageAmountText, out l_usageAmount))
                {
                    this.invokeGUIThread(new Procedure(() => { txtUsageAmount.SelectAll(); txtUsageAmount.Focus(); }));
                    return;
                }


                // The lookup key is the account ID plus the fixed c_loan_approval_limit code, the
                // same key refreshData builds.
                LmtCaccLimitUsagePkey l_LmtCaccLimitUsagePkey = new LmtCaccLimitUsagePkey();
                l_LmtCaccLimitUsagePkey.putValue(LmtCaccLimitUsageData.COL_CACC_LIMIT_ID, l_clientAccountID);
                l_LmtCaccLimitUsagePkey.putValue(LmtCaccLimitUsageData.COL_LIMIT_CODE, c_loan_approval_limit);

                LmtCaccLimitUsageData l_LmtCaccLimitUsageData = (LmtCaccLimitUsageData)services.ClientService.select(l_LmtCaccLimitUsagePkey, 0, int.MaxValue);


                LmtCaccLimitUsage l_record = new LmtCaccLimitUsage();
                // An existing row is reused as the record to insert. With no row, a new record is
                // built with CASH, HKD, BUSINESS_DATE_MAX as entry date, and the entered amount
                // already scaled.
                if (l_LmtCaccLimitUsageData.TableCaccLimitUsage.Count > 0)
                {
                    l_record = l_LmtCaccLimitUsageData.TableCaccLimitUsage[0];
                }
                else
                {
                    l_record.CaccLimitId = l_clientAccountID;
                    l_record.LimitCode = c_loan_approval_limit;
                    l_record.UsageCash = "CASH";
                    l_record.CurrencyId = "HKD";
                    l_record.CaccEntryDate = LocalDefinition.BUSINESS_DATE_MAX;
                    l_record.UsageAmount = l_usageAmount * 1000000;
                }
                // Fields still null on either kind of record get defaults: HKSE market, CASH
                // product and ALL client type. A null or empty FoLimitCode becomes a single space.
                if(l_record.MarketId == null) l_record.MarketId = "HKSE";
                if(l_record.ProdType == null) l_record.ProdType = "CASH";
                if(l_record.FoLimitCode == null || l_record.FoLimitCode.Length == 0) l_record.FoLimitCode = " ";
                if(l_record.ClientTypeId == null) l_record.ClientTypeId = "ALL";

                LmtCaccLimitUsageData l_record_data = new LmtCaccLimitUsageData(l_record);
                // The insert is sent for both new and existing records, ahead of the update below.
                lib.client.ClientService.ClientServiceResult l_record_result = services.ClientService.mergeByBeanWithResult(l_record_data, Trans.TRANS_INSERT);
                

                // Only an account that already had a row goes on to the update, the warning check
                // and the reselect. A newly built record stops after the insert.
                if (l_LmtCaccLimitUsageData.TableCaccLimitUsage.Count > 0)
                {
                    // Input is in millions: entering 2.5 stores 2,500,000. Non-numeric text stops
                    // the update before any save.
                    l_LmtCaccLimitUsageData.TableCaccLimitUsage[0].UsageAmount = l_usageAmount * 1000000;
                    // Row 0 is set back to l_record, which in this branch is the row taken from
                    // this same table above.
                    l_LmtCaccLimitUsageData.TableCaccLimitUsage[0] = l_record;
                    lib.client.ClientService.ClientServiceResult l_result = services.ClientService.mergeByBeanWithResult(l_LmtCaccLimitUsageData, Trans.TRANS_UPDATE);

                    this.invokeGUIThread(new Procedure(() =>
                    {
                        ErrorCollector l_error_set = new ErrorCollector();
                        // No warning rows means success, and the screen is reloaded from the
                        // service. Otherwise each warning row becomes a field error built from its
                        // field name, reason and code, and all of them are shown together in one
                        // UIFieldErrorDialog.
                        if (l_result.WarningData.TableServiceView.Count == 0)
                        {
                            refreshData();
                        }
                        else
                        {
                            foreach (DataRow l_mtable in l_result.WarningData.TableServiceView.Rows)
                            {

                                l_error_set.add(l_mtable[lib.common.warning_data.TableWarningData.COL_FIELD_NAME].ToString(),
                                    new MessageFormatter9(l_mtable[lib.common.warning_data.TableWarningData.COL_ERROR_REASON].ToString(),
                                    l_mtable[lib.common.warning_data.TableWarningData.COL_CODE].ToString()
                                    ));

                            }
                            new UIFieldErrorDialog().show(l_error_set.getTable());
                        }
                    }));


                    // This reselect keys on the account ID alone, without the limit code.
                    LmtCaccLimitUsagePkey l_clientAccountPkey = new LmtCaccLimitUsagePkey();
                    l_clientAccountPkey.CaccLimitId = l_clientAccountID;
                    l_LmtCaccLimitUsageData = (LmtCaccLimitUsageData)services.ClientService.select(l_clientAccountPkey, 0, int.MaxValue);
                }
            }));
        }
        private void refreshData()
        {
            backgroundProcess.run(new ProcessStart((p, s) =>
            {
                string l_clientAccountID = null;
                this.invokeGUIThread(new Procedure(() =>
                {
                    l_clientAccountID = txtClientAccountID.Text;
                }));

                LmtCaccLimitUsagePkey l_clientAccountPkey = new LmtCaccLimitUsagePkey();
                l_clientAccountPkey.putValue(LmtCaccLimitUsageData.COL_CACC_LIMIT_ID, l_clientAccountID);
                l_clientAccountPkey.putValue(LmtCaccLimitUsageData.COL_LIMIT_CODE, c_loan_approval_limit);

                LmtCaccLimitUsageData l_LmtCaccLimitUsageData = (LmtCaccLimitUsageData)services.ClientService.select(l_clientAccountPkey, 0, 1);
                this.invokeGUIThread(new Procedure(() => {

                    // The amount is shown only when a row exists and its Trans equals
                    // TRANS_MERGE_UPDATE. With no row, or any other Trans value, the box shows 0.
                    if (l_LmtCaccLimitUsageData.TableCaccLimitUsage.Count > 0 && Trans.TRANS_MERGE_UPDATE.Equals(l_LmtCaccLimitUsageData.TableCaccLimitUsage[0].Trans))
                    {
                        // Stored amounts are divided by 1,000,000 for display, so a stored
                        // 2,500,000 shows as 2.5, matching the millions used on input.
                        this.txtUsageAmount.Text = (l_LmtCaccLimitUsageData.TableCaccLimitUsage[0].UsageAmount / 1000000 ).ToString();
                    }
                    else
                    {
                        this.txtUsageAmount.Text = "0";
                    }
                    // The amount box is selected and focused after every refresh, so a new value
                    // can be typed at once.
                    txtUsageAmount.SelectAll();
                    txtUsageAmount.Focus();
                }));
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }


}
