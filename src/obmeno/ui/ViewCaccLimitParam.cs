/*
 * Edits one client account's amount for a single limit code. The constructor stores the account id
 * and limit code, shows the limit's name from the cache, wires the two buttons and calls
 * refreshScreen. refreshScreen reads the parameter row and the usage row by the same
 * account-and-code key and shows their amounts, with 0 when a row is absent. btnSave_Click reads
 * the parameter row again, adds a new row or updates the existing one with the typed amount,
 * merges it through the data service and closes the form. The need_to_save flag, which
 * refreshScreen may set, carries state from loading to saving.
 */
using System;

using Janus.Windows.GridEX;
using System.Data;

using lib.ui.appform;
using lib.ui.control;
using lib.ui.message;
using lib.ui.resources;
using lib.ui.function.appform;
using lib.common;
using obmeno.common.DapforBusinessData;
using obmeno.common;
using mts.contexts;
using MTSClient.PresentationLayer.SepView;
using System.Runtime.CompilerServices;

namespace obmeno.ui
{
  /**
  * @brief View for Account Limit Param
  * 
  *  
  */
     
    public partial class ViewCaccLimitParam : UIControlFormView
    {

        /// <summary>
        /// These two fields form the lookup key that refreshScreen and btnSave_Click both build
        /// their queries from.
        /// </summary>
        private string p_limit_code = "";
        private string p_cacc_limit_id = "";

        /// <summary>
        /// True when the limit row is new or being updated; Save only writes when set.
        /// </summary>
        private bool need_to_save = false;


        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewCaccLimitParam(string l_cacc_id_in, string l_limit_code_in, DataTable l_table_param)
        {
            InitializeComponent();

            // Both key fields must be filled before refreshScreen runs at the end of the
            // constructor, because it queries with them.
            p_limit_code = l_limit_code_in;
            p_cacc_limit_id = l_cacc_id_in;
            // The limit name is looked up before the null check below, so a null code reaches the
            // cache lookup as is.
            txt_limit_code.Text = (string)services.CacheHelper.getIdObject(obmeno.common.DapforBusinessData.DictionaryValue.TABLE_LMT_LIMIT_TYPE, "LIMIT_CODE", p_limit_code)[obmeno.common.DapforBusinessData.DictionaryValue.COL_LIMIT_NAME];

            // Null becomes "" here, but only after the lookup above used it.
            if (l_limit_code_in != null)
            {
               p_limit_code = l_limit_code_in;
            }
            else
            {
                p_limit_code = "";
            }

            // Handlers are attached once here. refreshScreen runs last so the boxes already show
            // stored data when the form opens.
            this.btnSave.Click += this.btnSave_Click;
            this.btnCancel.Click += this.btnCancel_Click;
            this.refreshScreen();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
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
            this.lbl_Royalty = new lib.ui.control.UILabel();
            this.ux_limit_amount = new lib.ui.control.UITextBox();
            this.ux_usage_amount = new lib.ui.control.UITextBox();
            this.lbl_Forex = new lib.ui.control.UILabel();
            this.btnSave = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.lbl_Settlement = new lib.ui.control.UILabel();
            this.ux_cacc_id = new lib.ui.control.UITextBox();
            this.txt_limit_code = new lib.ui.control.UITextBox();
            this.SuspendLayout();
            // 
            // lbl_Royalty
            // 
            this.lbl_Royalty.AutoSize = true;
            this.lbl_Royalty.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Royalty.DisplayHint = null;
            this.lbl_Royalty.Location = new System.Drawing.Point(48, 35);
            this.lbl_Royalty.Name = "lbl_Royalty";
            this.lbl_Royalty.Size = new System.Drawing.Size(91, 17);
            this.lbl_Royalty.TabIndex = 2;
            this.lbl_Royalty.Text = "Limit Amount";
            // 
            // ux_limit_amount
            // 
            this.ux_limit_amount.Location = new System.Drawing.Point(307, 32);
            this.ux_limit_amount.Name = "ux_limit_amount";
            this.ux_limit_amount.Size = new System.Drawing.Size(165, 23);
            this.ux_limit_amount.TabIndex = 3;
            this.ux_limit_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ux_usage_amount
            // 
            this.ux_usage_amount.Location = new System.Drawing.Point(307, 63);
            this.ux_usage_amount.Name = "ux_usage_amount";
            this.ux_usage_amount.ReadOnly = true;
            this.ux_usage_amount.Size = new System.Drawing.Size(165, 23);
            this.ux_usage_amount.TabIndex = 4;
            this.ux_usage_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_Forex
            // 
            this.lbl_Forex.AutoSize = true;
            this.lbl_Forex.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Forex.DisplayHint = null;
            this.lbl_Forex.Location = new System.Drawing.Point(45, 66);
            this.lbl_Forex.Name = "lbl_Forex";
            this.lbl_Forex.Size = new System.Drawing.Size(94, 17);
            this.lbl_Forex.TabIndex = 2;
            this.lbl_Forex.Text = "Usage Amount";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(144, 95);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(246, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lbl_Settlement
            // 
            this.lbl_Settlement.AutoSize = true;
            this.lbl_Settlement.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Settlement.DisplayHint = null;
            this.lbl_Settlement.Location = new System.Drawing.Point(5, 5);
            this.lbl_Settlement.Name = "lbl_Settlement";
            this.lbl_Settlement.Size = new System.Drawing.Size(134, 17);
            this.lbl_Settlement.TabIndex = 2;
            this.lbl_Settlement.Text = "Client Account Code";
            // 
            // ux_cacc_id
            // 
            this.ux_cacc_id.Location = new System.Drawing.Point(307, 2);
            this.ux_cacc_id.Name = "ux_cacc_id";
            this.ux_cacc_id.ReadOnly = true;
            this.ux_cacc_id.Size = new System.Drawing.Size(165, 23);
            this.ux_cacc_id.TabIndex = 1;
            // 
            // txt_limit_code
            // 
            this.txt_limit_code.Location = new System.Drawing.Point(307, 2);
            this.txt_limit_code.Name = "txt_limit_code";
            this.txt_limit_code.ReadOnly = true;
            this.txt_limit_code.Size = new System.Drawing.Size(165, 23);
            this.txt_limit_code.TabIndex = 7;
            // 
            // ViewCaccLimitParam
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbl_Forex);
            this.Controls.Add(this.ux_usage_amount);
            this.Controls.Add(this.ux_limit_amount);
            this.Controls.Add(this.ux_cacc_id);
            this.Controls.Add(this.lbl_Royalty);
            this.Controls.Add(this.lbl_Settlement);
            this.Controls.Add(this.txt_limit_code);
            this.Name = "ViewCaccLimitParam";
            this.Size = new System.Drawing.Size(499, 230);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void SetParent(object obj)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
protected void refreshScreen()
        {
            ux_cacc_id.Text = p_cacc_limit_id;
 // The parameter row is selected by account id plus limit code, and only the first returned row is
 // used.
 MTSClient.PresentationLayer.SepView.LmtCaccParamPkey l_lmt_cacc_param_pkey = new MTSClient.PresentationLayer.SepView.LmtCaccParamPkey();
            l_lmt_cacc_param_pkey.CaccLimitId = p_cacc_limit_id;
            l_lmt_cacc_param_pkey.LimitCode = p_limit_code;
 MTSClient.PresentationLayer.SepView.LmtCaccParamData l_lmt_cacc_param_data = (MTSClient.PresentationLayer.SepView.LmtCaccParamData)services.DataService.select(l_lmt_cacc_param_pkey);

            // A missing limit row shows 0 and marks the form to save so Save inserts one.
            if (l_lmt_cacc_param_data.TableLmtCaccParam.Count > 0)
            {
                // The stored amount is parsed and reprinted as a decimal; text that is not a
                // number throws here.
                ux_limit_amount.Text = decimal.Parse(l_lmt_cacc_param_data.TableLmtCaccParam[0].ParamAmount.ToString()).ToString();
            }
            else
            {
                ux_limit_amount.Text = "0";
                need_to_save = true;
            }

            // Selected and focused so that typing replaces the shown amount.
            ux_limit_amount.SelectAll();
            ux_limit_amount.Focus();


 // Usage is read from its own table with the same account-and-code key.
 MTSClient.PresentationLayer.SepView.LmtCaccLimitUsagePkey l_lmt_cacc_usage_pkey = new MTSClient.PresentationLayer.SepView.LmtCaccLimitUsagePkey();
            l_lmt_cacc_usage_pkey.CaccLimitId = p_cacc_limit_id;
            l_lmt_cacc_usage_pkey.LimitCode = p_limit_code;
 MTSClient.PresentationLayer.SepView.LmtCaccLimitUsageData l_lmt_cacc_usage_data = (MTSClient.PresentationLayer.SepView.LmtCaccLimitUsageData)services.DataService.select(l_lmt_cacc_usage_pkey);
            if (l_lmt_cacc_usage_data.TableCaccLimitUsage.Count > 0)
            {
                // Unlike the limit amount, the usage amount is shown as the stored value's own
                // text, without reparsing.
                ux_usage_amount.Text = l_lmt_cacc_usage_data.TableCaccLimitUsage[0].UsageAmount.ToString();
            }
            else
            {
                ux_usage_amount.Text = "0";
            }
            // Usage is display-only here.
            ux_usage_amount.ReadOnly = true;

        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            decimal l_amount;
            // Non-numeric input keeps the form open with the text selected for correction, and
            // nothing is read or written.
            if (!decimal.TryParse(ux_limit_amount.Text, out l_amount))
            {
                ux_limit_amount.SelectAll();
                ux_limit_amount.Focus();
                return;
            }
            // The row is fetched again rather than reused from refreshScreen, so the add-or-update
            // choice follows the stored data at save time.
            MTSClient.PresentationLayer.SepView.LmtCaccParamPkey l_lmt_cacc_param_pkey = new MTSClient.PresentationLayer.SepView.LmtCaccParamPkey();
            l_lmt_cacc_param_pkey.CaccLimitId = p_cacc_limit_id;
            l_lmt_cacc_param_pkey.LimitCode = p_limit_code;
 MTSClient.PresentationLayer.SepView.LmtCaccParamData l_lmt_cacc_param_data = (MTSClient.PresentationLayer.SepView.LmtCaccParamData)services.DataService.select(l_lmt_cacc_param_pkey);

            // Defaults to add; switched to update when a row already exists.
            int l_mrg_method = lib.common.CacheData.TransConst.TRANS_MERGE_ADD;

            if (l_lmt_cacc_param_data.TableLmtCaccParam.Count == 0)
            {
                MTSClient.PresentationLayer.SepView.LmtCaccParam l_lmt_cacc_param = new MTSClient.PresentationLayer.SepView.LmtCaccParam();
                l_lmt_cacc_param.CaccLimitId = p_cacc_limit_id;
                // The entry date comes from the shared context singleton, not from any box on the
                // form.
                l_lmt_cacc_param.CaccEntryDate = MTSContext.getSingleton().CaccEntryDate;
                l_lmt_cacc_param.LimitCode = p_limit_code;
                // The box text is stored as typed, once it has been checked to be a number.
                l_lmt_cacc_param.ParamAmount = ux_limit_amount.Text;
                l_lmt_cacc_param_data.addRecord(l_lmt_cacc_param);
            }
            else
            {
                l_lmt_cacc_param_data.TableLmtCaccParam[0].ParamAmount = ux_limit_amount.Text;
                l_mrg_method = lib.common.CacheData.TransConst.TRANS_MERGE_UPDATE;
                // An existing row is always written back, even if the amount is unchanged.
                need_to_save = true;
            }

            if (need_to_save)
            {
                // The merge mode is add for a newly built row and update for an existing one, as
                // chosen above.
                this.services.DataService.mergeWithResult(l_lmt_cacc_param_data, l_mrg_method);
            }
            // The form closes whether or not a save was made; the merge result is not checked.
            closeForm();
        }

        public void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the form without writing anything.
            closeForm();
        }
    }
}
