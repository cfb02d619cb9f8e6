/*
 * Text box for user codes, with flags for active-only filtering, shortcuts and a name label, and a
 * ValidatedValueChanged event raised through OnValidatedValueChanged. Its lookup members return
 * null, and setUserCode and setInfo have empty bodies. clearText asks MainForm whether free text
 * is allowed and calls setInfo only when it is not.
 */
namespace obmeno.control
{
    using lib.common;
    using lib.ui;
    using lib.ui.control;
    using lib.ui.events;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    
    [ToolboxBitmap(typeof(TextBox))]
    public class TextBoxUser2 : UITextBox
    {
        private string _last_valid_id = null;
        private System.Windows.Forms.Label _lblName = null;
        private bool _activeOnly = true;
        private bool _enableShortcut = true;

        public event EventHandler ValidatedValueChanged;
        public string lookup_key = null;

        public TextBoxUser2()
        {
        
        }

        [DefaultValue(true)]
	    public bool activeOnly {
            get { return _activeOnly; }
		    set { _activeOnly = value; }
	    }

        [DefaultValue(true)]
	    public bool enableShortcut {
            get { return _enableShortcut; }
		    set { _enableShortcut = value; }
	    }

        [ DefaultValue(null)]
	    public Label labelName {
		    get { return _lblName; }
		    set { _lblName = value; }
	    }

        private void InitializeComponent()
        {
        }

        public void OnValidatedValueChanged(System.EventArgs e) {
            // Copying the delegate to a local before the null check stops a handler removed on
            // another thread from causing a null call between the check and the invoke.
            EventHandler validatedValueChanged = this.ValidatedValueChanged;
            if (validatedValueChanged != null) {
                validatedValueChanged(this, e);
            }
        }

        private DataRow getUser(string a_code)
        {
            return null;
        }

        public void setUserCode(string a_code)
        {
           
        }

        /// <summary>
        /// Returns without calling the base, so Validating subscribers are not raised from this
        /// override.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
            return;
        }

        /// <summary>
        /// Prefixes the message with the full type name; a null message prints as NULL.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) {
            Debug.WriteLine(
                "<" + GetType().FullName + "> "
                + string.Format(Convert.ToString(a_msg ?? "NULL"), a_param)
            );
        }

        public DataRow userInfo
        {
                get {return null; }
        }

        [DefaultValue(CharacterCasing.Upper)]
	    public new CharacterCasing CharacterCasing {
		    get { return base.CharacterCasing; }
		    set { base.CharacterCasing = value; }
	    }
	    public DataRow findUserInfo() {
            return null;
                 
        }
	    public string lastValidUserCode
        {
		    get { 
                return null;
            }
	    }
	    public void clearText() {
		    if (!this.MainForm.checkAllowFreeText()) { 
			    this.setInfo(null);
		    }
	    }
	    private void setInfo(DataRow a_row) {
        }

		/// <summary>
		/// Neither this override nor OnKeyPress calls its base, so KeyDown and KeyPress handlers
		/// attached to this box are not raised.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
            return;
	    }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
        }

    }
}
