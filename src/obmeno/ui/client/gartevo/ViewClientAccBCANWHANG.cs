/*
 * Client account view that, after the base setup, sets the broker field to "109" when it has no
 * value.
 */
using obmeno.ui;
using System.Windows.Forms;

namespace obmeno.ui.client.gartevo
{
    public class ViewClientAccBCANWHANG : ViewClientAccBCAN
    {
        public override void initializeUI()
        {
            base.initializeUI();
            if (txtBroker.Value == null)
                txtBroker.Value = "109";
        }
        public ViewClientAccBCANWHANG()
        {
            
        }

    }
}
