/*
 * Implements IClientSetupSetting doing nothing: initSetupSetting returns null, and key-down events
 * on the form view are ignored.
 */
using lib.info;
using System.Windows.Forms;

namespace obmeno.info
{
    public class OBMENOClientSetupSetting : IClientSetupSetting
    {
        public object initSetupSetting()
        {
            return null;
        }

        public void handleUIFunctionFormViewKeyDown(object sender, KeyEventArgs e)
        {

        }

    }
}
