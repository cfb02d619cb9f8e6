/*
 * Edits a time-to-send condition: a release time, an expiry time and a flag to follow the global
 * order period. setCondition writes these into an orders row, and setFields loads them from a
 * saved OrderCondition.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.core;
using lib.ui.control;
using obmeno.order;
namespace obmeno.ui.sp
{
    public partial class ViewSPOrderInputConditionTimeToSend : UIView
    {
        public ViewSPOrderInputConditionTimeToSend()
        {
            InitializeComponent();
        }

    
        public override void initializeUI()
        {
    
            base.initializeUI();
        }

        private void ViewSPOrderInputConditionTimeToSend_Load(object sender, EventArgs e)
        {
            
        }

        public void setCondition(DSOrders.ordersRow a_row)
        {
            // When the global period is followed, the release and life times are set to null so
            // neither is stored; otherwise both fields' text is copied as it stands.
            if (this.chkFollowGlobalOrderPeriod.Checked)
            {
                a_row.FOLLOW_SCHED_OR_ORDER_TYPE = 0;

                a_row.SetLIFE_TIMENull();
                a_row.SetHOLD_RELEASE_TIMENull();
            }
            else
            {
                a_row.FOLLOW_SCHED_OR_ORDER_TYPE = 0;

                a_row.HOLD_RELEASE_TIME = this.txtReleaseTime.Text;
                a_row.LIFE_TIME = this.txtExpireTime.Text;
            }
        }

        public void setFields( OrderCondition a_cond )
        {
            // Lifetime is cast to decimal for the numeric expiry field, while the release time is
            // copied as text.
            this.txtExpireTime.Value = (decimal)a_cond.Lifetime;
            this.txtReleaseTime.Text = a_cond.HoldReleaseTime;
            this.chkFollowGlobalOrderPeriod.Checked = a_cond.FollowSched;   
        }

        internal void setProductInfo(DataRow a_pro_row)
        {
            productInfoRow = a_pro_row;
            initializeUI();
        }
    }
}
