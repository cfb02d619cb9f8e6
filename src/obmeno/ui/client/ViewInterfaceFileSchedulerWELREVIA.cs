/*
 * A view deriving from ViewInterfaceFileWELREVIA that overrides the base class's getOtherSettings
 * and setOtherSettings string pair. It nests a public Setting class with a public parameterless
 * constructor, so code outside the view can create instances. Dispose forwards to the base class.
 */
using lib.ui;
using lib.ui.form;
using obmeno.ui.client;
using System.Windows.Forms;

namespace obmeno.ui.client
{
    public class ViewInterfaceFileSchedulerWELREVIA : ViewInterfaceFileWELREVIA
    {
        /// <summary>
        /// Nested and public, so outside code names it as
        /// ViewInterfaceFileSchedulerWELREVIA.Setting.
        /// </summary>
        public class Setting
        {
            public Setting()
            {
            }
        }

        public ViewInterfaceFileSchedulerWELREVIA()
        {
        }

        public override string getOtherSettings()
        {
            return null;
        }

        public override void setOtherSettings(string a_setting)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
