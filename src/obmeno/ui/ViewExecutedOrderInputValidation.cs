/*
 * Subclass of ViewExecutedOrderInput whose ValidationOnly flag, true by default, decides in
 * saveBefore whether the order ticket gets a user id.
 */
using lib.common;
using obmeno.common;
using obmeno.order;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;

namespace obmeno.ui
{
    public class ViewExecutedOrderInputValidation : ViewExecutedOrderInput
    {
        public bool ValidationOnly { get; set; } = true;

        public ViewExecutedOrderInputValidation() : base()
        {
        }

        /// <summary>
        /// When ValidationOnly is true, user_id becomes the client code, a slash, then the login;
        /// for example, C1 and jdoe give C1/jdoe. When it is false, this override leaves the ticket
        /// unchanged. It never calls the base saveBefore.
        /// </summary>
        protected override void saveBefore(OrderInputInfo a_info)
        {
            if (ValidationOnly)
                a_info.order_ticket["user_id"] = mm.client_code + "/" + mm.currentUser.Login;
        }

        protected override void resetScreen()
        {
        }

        public override void initializeUI()
        {
        }

        public void setValue(string a_bs,
            string a_exchange, string a_product_code,
            string a_client_acc_code,
            decimal a_price, decimal a_qty,
            string a_channel)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
