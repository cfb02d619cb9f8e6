/*
 * Handles approval by opening the order-entry form that belongs to the approved application. The
 * first row's APPLY_APP_ID is turned into a form ID. A matching form is created through
 * FormFactory and set to approval status with APPLY_APP_ID and APPLY_NO. Both price flags are then
 * marked Y for read-write, its buttons are reset and its commission is recalculated. The four
 * branches differ only in form type, and an unmatched ID opens nothing.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using lib.mod;
using lib.ui.appform;
using lib.ui;

//#####################################################
//mts rule
//class_xxxxx: 祇用來處理action的功能,以 action 為中心
//view_xxxxx.cs    視窗介面
//obj_xxxxx.cs 只提供object的内容, 其他action項目必須實作在 class_xxxxx.cs
//#####################################################

namespace obmeno.ui
{
    public class ViewCheckerApproval : UIViewCheckerApproval
    {
        protected override void doAfterApprove(IList a_rows)
        {
            // Only a_rows[0] is read; any further selected rows are ignored.
            DataRow dataRow = (DataRow)a_rows[0];
            // If the ID returned here matches none of the four names below, approval finishes with
            // no form opened.
            string formID = MTSGlobal.formID.getorderApprovalFormID(dataRow["APPLY_APP_ID"].ObjToString());

            if (formID == "ViewOrderInputSell")
            {
                ViewOrderInputSell frm = new ViewOrderInputSell();
                // The form that is used is the one CreateAction returns for formID; a result of a
                // different type makes this cast throw.
                frm = (ViewOrderInputSell)FormFactory.CreateAction(formID);
                frm.set_aprove_status(dataRow["APPLY_APP_ID"].ObjToString(), "checker sellect", dataRow["APPLY_NO"].ObjToString());
                // Both price flags are written before the buttons are reset and commission is
                // recalculated, so set_commission runs after the flags are in place.
                frm.setObjectValue("REQUEST_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.setObjectValue("APPROVER_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.add_btn_init();//清除执行鍵
                frm.set_commission();//重算佣金
            }
            else if (formID == "ViewOrderInputSellVELTEVEL20RENNELIX")
            {
                ViewOrderInputSellVELTEVEL20RENNELIX frm = new ViewOrderInputSellVELTEVEL20RENNELIX();
                // Same steps as the plain sell branch, applied to the VELTEVEL20RENNELIX sell
                // form.
                frm = (ViewOrderInputSellVELTEVEL20RENNELIX)FormFactory.CreateAction(formID);
                frm.set_aprove_status(dataRow["APPLY_APP_ID"].ObjToString(), "checker sellect", dataRow["APPLY_NO"].ObjToString());
                frm.setObjectValue("REQUEST_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.setObjectValue("APPROVER_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.add_btn_init();//清除执行鍵
                frm.set_commission();//重算佣金
            }
            else if (formID == "ViewOrderInputBuyVELTEVEL20RENNELIX")
            {
                ViewOrderInputBuyVELTEVEL20RENNELIX frm = new ViewOrderInputBuyVELTEVEL20RENNELIX();
                // Same steps, applied to the VELTEVEL20RENNELIX buy form.
                frm = (ViewOrderInputBuyVELTEVEL20RENNELIX)FormFactory.CreateAction(formID);
                frm.set_aprove_status(dataRow["APPLY_APP_ID"].ObjToString(), "checker sellect", dataRow["APPLY_NO"].ObjToString());
                frm.setObjectValue("REQUEST_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.setObjectValue("APPROVER_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.add_btn_init();//清除执行鍵
                frm.set_commission();//重算佣金
            }
            else if (formID == "ViewOrderInputBuy")
            {
                ViewOrderInputBuy frm = new ViewOrderInputBuy();
                // Same steps, applied to the plain buy form.
                frm = (ViewOrderInputBuy)FormFactory.CreateAction(formID);
                frm.set_aprove_status(dataRow["APPLY_APP_ID"].ObjToString(), "checker sellect", dataRow["APPLY_NO"].ObjToString());
                frm.setObjectValue("REQUEST_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.setObjectValue("APPROVER_PRICE_FLAG", "Y", lib.mod.DBCop.ReadWrite);
                frm.add_btn_init();//清除执行鍵
                frm.set_commission();//重算佣金
            }
        }
    }
}
