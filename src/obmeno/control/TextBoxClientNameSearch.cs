/*
 * Client-name lookup combo that changes how its base handles the keyboard. Key-up events from
 * navigation, modifier and editing keys do not reach the base handler, while other keys do.
 * Backspace on a one-character entry clears the text and closes the drop-down before the base
 * key-down runs. Key presses are not passed on at all. The lookupKey and valueInList properties
 * ignore any value assigned to them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using lib.ui.customcontrol;

namespace obmeno.control
{
    public class TextBoxClientNameSearch : lib.ui.control.UICombo
    {
        private char firstChar; //to eliminate key trigger when pressed key is a ctrl key

        public TextBoxClientNameSearch() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        [DefaultValue("CLIENT_NAME_SEARCH")]
        public override string lookupKey
        {
            get
            {
                return defaultKey_CLIENT_NAME_SEARCH;
            }
            set
            {
                // 隱藏此property, 不讓使用者設定此 property
            }
        }

        [DefaultValue(false)]
        public bool valueInList
        {
            get
            {
                return true;
            }
            set { }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {

            // Arrows, Home/End, page keys, Tab, Shift, Ctrl, Alt, CapsLock, Insert, Delete and
            // Back are kept from the base; a letter such as "A" is passed on.
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && 
                e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && 
                e.KeyCode != Keys.End && e.KeyCode != Keys.Home &&
                e.KeyCode != Keys.Tab && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.CapsLock &&
                e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu &&
                e.KeyCode != Keys.PageUp && e.KeyCode != Keys.PageDown &&
                e.KeyCode != Keys.Delete && e.KeyCode != Keys.Insert && e.KeyCode != Keys.Back)
            {
                base.OnKeyUp(e);
            }

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Back)
            {
                // The clear happens only at length 1, so Backspace on "A" empties the box and
                // hides the list, while "AB" goes straight to base handling.
                if(((TextBox)this.ActiveInstance).Text.Length == 1)
                {
                    
                    ((TextBox)this.ActiveInstance).Text = "";//等同 ActiveInstance.Text = "";
                    this.WinIsShow = false;
                    base.WinClient.Close(); //關閉下拉選單

                }
            }

            // Runs for every key, including right after the single-character clear above.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Without a base call, base key-press handling is skipped for every character.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {

        }
    }
}
