using System.Linq;
using System.ComponentModel;

namespace obmeno.control
{
    public class TextBoxExchange : lib.ui.control.UICombo
    {
        private bool _setDefaultExchange = true;

        public TextBoxExchange() : base()
        {
        }

        [DefaultValue("EXCHANGE")] 
        public override string lookupKey
        {
            get
            {
                return lookup_EXCHANGE;
            }
            set
            {
                // 隱藏此property, 不讓使用者設定此 property
            }
        }

        //------預設指定下拉選單中要先選擇哪一畀------------------------
        public override void initializeUI()
        {
            base.initializeUI();

            // Pre-selects VELTEVEL only when lookup data is loaded and has rows, the box is still
            // empty, and an EXCHANGE row equals VELTEVEL; existing text is never overwritten.
            if (this._setDefaultExchange)
            {
                if (base.dbData != null && base.ActiveInstance.Text == "" && dbData.Rows.Count > 0)
                {
                    if (setDefaultExchange)
                    {
                        if ((dbData.Select("EXCHANGE = 'VELTEVEL'")).Length > 0)
                        {
                            base.ActiveInstance.Text = "VELTEVEL";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The getter always returns true; only the assigned value stored in the private flag
        /// affects initializeUI.
        /// </summary>
        [DefaultValue(true)]
        public bool setDefaultExchange
        {
            get
            {
                return true;
            }
            set
            {
                _setDefaultExchange = value;
            }
        }
    }
}
