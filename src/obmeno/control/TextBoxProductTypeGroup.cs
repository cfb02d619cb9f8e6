/*
 * Combo fixed to the generic system lookup table and narrowed to one condition. Both properties
 * drop any assignment and always return base constants.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace obmeno.control
{
    public class TextBoxProductTypeGroup : lib.ui.control.UIWinCombo
    {
        public TextBoxProductTypeGroup() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        [DefaultValue("SYS_LOOKUP")]
        public override string lookupKey
        {
            get
            {
                return defaultKey_LOOKUP;
            }
            set
            {
                // 隱藏此property, 不讓使用者設定此 property
            }
        }

        /// <summary>
        /// To show a different group, override this getter; setting the property has no effect.
        /// </summary>
        [DefaultValue("PRO_TYPE_GRP")]
        public override string lookupCondition
        {
            get
            {
                return sys_LOOKUP_PRO_TYPE_GRP;
            }
            set
            {
                // 隱藏此property, 不讓使用者設定此 property
            }
        }
    }
}
