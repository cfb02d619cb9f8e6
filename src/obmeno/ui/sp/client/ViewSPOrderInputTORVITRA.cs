/*
 * Order input variant that pins the client account code, hides and unchecks the feed checkbox, and
 * selects the exchange logging radio button. initializeUI applies all three after the base
 * initialization. resetValue reapplies the account code and the radio selection after each base
 * reset. The designer setup creates both controls and adds them to the form.
 */
using System.Windows.Forms;

using lib.ui.control;
using lib.client;
using lib.client.Business.Proxy;

using lib.util;

using obmeno.common;
using obmeno.order;


namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For TORVITRA
    /// </summary>
    public class ViewSPOrderInputTORVITRA : ViewSPOrderInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputTORVITRA()
            : base()
        {
            // Creates cbFeedId and rbExchange. initializeUI and resetValue dereference both
            // fields, so they depend on this call having run.
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]

        /// <summary>
        /// Initialize UI
        /// </summary>
        public override void initializeUI()
        {
            // Base setup runs first, so the assignments below overwrite anything the base
            // initialization gave these controls.
            base.initializeUI();
            
            // City発注する（MY用ではない）
            txtCacc.setClientAccCode("811192");
            // course of sales送信はしない
            cbFeedId.Checked = false;
            // The checkbox is hidden as well as unchecked, so the user cannot tick it again from
            // the form.
            cbFeedId.Visible = false;
            // 発注ログの取引所入力に変える
            rbExchange.PerformClick();
        }

        /// <summary>
        /// 入力値をリセットする
        /// </summary>
        protected override void resetValue()
        {
            // Order matters here: anything assigned before this call is subject to the base reset,
            // so the overrides must follow it. cbFeedId is not touched again here.
            base.resetValue();
            // the base reset clears the account (also when the saved settings are read after initializeUI): City again
            txtCacc.setClientAccCode("811192");

            // 発注ログの取引所入力に変える
            rbExchange.PerformClick();
        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// Frees the designer container when disposing, then always calls the base.
        /// </summary>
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
        #endregion

        #region [ Component Designer generated code ]
        #region [ InitializeComponent ]
        /// <summary>
        /// This method is used by the GUI designer to put UI items here.
        /// Don't use code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFeedId = new lib.ui.control.UICheckBox();
            this.rbExchange = new lib.ui.control.UIRadioButton();
            this.SuspendLayout();
            // 
            // cbFeedId
            // 
            this.cbFeedId.Location = new System.Drawing.Point(5, 340);
            this.cbFeedId.Name = "cbFeedId";
            this.cbFeedId.Size = new System.Drawing.Size(150, 20);
            this.cbFeedId.Text = "=SP.OrderInput.FeedId";
            // 
            // rbExchange
            // 
            this.rbExchange.Location = new System.Drawing.Point(160, 340);
            this.rbExchange.Name = "rbExchange";
            this.rbExchange.Size = new System.Drawing.Size(150, 20);
            this.rbExchange.Text = "=SP.OrderInput.LogByExchange";
            // 
            // ViewSPOrderInputTORVITRA
            // 
            this.Controls.Add(this.cbFeedId);
            this.Controls.Add(this.rbExchange);
            this.Name = "ViewSPOrderInputTORVITRA";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both controls sit at y 340, side by side at x 5 and x 160, and each is 150 by 20.
        /// </summary>
        private lib.ui.control.UICheckBox cbFeedId;
        private lib.ui.control.UIRadioButton rbExchange;
        #endregion
        #endregion
    }
}
