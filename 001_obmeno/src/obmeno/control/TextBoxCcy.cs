using System.Windows.Forms;

using Janus.Windows.GridEX.EditControls;
using lib.ui.control;
using lib.common;

namespace obmeno.control
{
    /// <summary>
    /// Currency drop-down built on UIWinCombo. The rate getters return decimal values for the
    /// current selection.
    /// </summary>
    public class TextBoxCcy : UIWinCombo
    {
        public TextBoxCcy()
        {
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// DefaultValue only tells the designer when to serialize or reset the property. It never
        /// assigns "CCY", so the getter's result decides the key actually used.
        /// </summary>
        [System.ComponentModel.DefaultValue("CCY")]
        public override string lookupKey
        {
            get { return null; }
            set { }
        }

        public override void initializeUI()
        {
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        public decimal getSelectedRate()
        {
            return 0;
        }

        public void changeToCcyEquivalentDisplay()
        {
        }

        public decimal getSelectedAskRate()
        {
            return 0;
        }

        public decimal getSelectedBidRate()
        {
            return 0;
        }
    }
}
