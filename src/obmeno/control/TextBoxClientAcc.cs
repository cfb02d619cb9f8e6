/*
 * Implements a client-account lookup text box on top of the shared lookup text box. The
 * constructor first runs InitializeComponent, which sets the name, size, uppercase casing and
 * lookup key, and then init, which sets the lookup form name. requestValidate raises the
 * lookup-changing step itself. Only if that step is not cancelled does it trim the text, clear
 * ErrorMsg and, when the trimmed text differs from both LookupValue and Value, raise the
 * validating event. OnLookupValueChanging lets a change through only while the form name is still
 * the client-account form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

using lib.ui.control;
using lib.ui.events;
using lib.util;

using mts.util;

namespace obmeno.control
{
    [ToolboxBitmap(typeof(TextBox))]
    public class TextBoxClientAcc : UILookupTextBox
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true and
        /// it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event LookupValueRowSelectedEventHandler LookupValueRowSelected;
        /// <summary>
        /// OnLookupValueChanging compares against this form name, so assigning any other value
        /// makes every lookup change cancel.
        /// </summary>
        private void init()
        {
            base.formName = MetaDataMappingDataAccess.CLIENT_ACCOUNT;
        }
        public TextBoxClientAcc()
        {
            InitializeComponent();

            init();
        }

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

        /// <summary>
        /// Returns null while no lookup value is set; otherwise the row comes from mLookup.
        /// </summary>
        public DataRow getSelectedRow()
        {
            if (this.lookupValue == null)
            {
                return null;
            }

            return this.mLookup.getSelectedRow();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // TextBoxClientAcc
            //
            this.Name = "TextBoxClientAcc";
            this.lookupKey = "CLIENT_ACC";
            this.Size = new System.Drawing.Size(120, 26);
            this.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ResumeLayout(false);
        }

        protected override void setSelectedRow(DataRow a_row)
        {
            if (a_row == null)
            {
                return;
            }
        }

        /// <summary>
        /// The getter reads the search panel's SearchParam.ActiveOnly, but the setter writes
        /// mLookup.activeOnly, so the two are separate stores.
        /// </summary>
        [DefaultValue(false)]
        public bool activeOnly
        {
            get
            {
                return this.searchPanel.SearchParam.ActiveOnly;
            }
            set
            {
               this.mLookup.activeOnly = value;
            }
        }

        /// <summary>
        /// Exposes the base LabelDescription under this property name.
        /// </summary>
        [DefaultValue(null)]
        public Label labelName
        {
            get
            {
                return base.LabelDescription;
            }
            set
            {
                base.LabelDescription = value;
            }
        }

        [DefaultValue("CLIENT_ACC")]
        public String lookupKey
        {
            get
            {
                return base.lookupKey;
            }
            set
            {
                // Whitespace-only input such as "  " throws a FormatException whose message is the
                // executing assembly name plus ".lookupKeyVisible"; a null value fails inside
                // Trim.
                if (value.Trim().Length == 0)
                {
                    throw new FormatException(Assembly.GetExecutingAssembly().GetName().Name + ".lookupKeyVisible");
                }

                base.lookupKey = value;
            }
        }

        /// <summary>
        /// Re-declared with new only to attach DefaultValue(Upper), so the designer treats
        /// uppercase as the default and does not serialize it.
        /// </summary>
        [DefaultValue(CharacterCasing.Upper)]
        new public CharacterCasing CharacterCasing
        {
            get
            {
                return base.CharacterCasing;
            }
            set
            {
                base.CharacterCasing = value;
            }
        }

        protected override void OnLookupValueChanging(LookupValueChangingEventArgs e)
        {
            // The base handler runs first, and a cancel from it ends this override before the
            // form-name check.
            base.OnLookupValueChanging(e);
            if (e.Cancel)
            {
                return;
            }

            string formName = base.formName;
            // While the form name is the client-account form, ChangedRow is cleared to null and
            // the change proceeds; any other form name cancels it.
            if (formName == MetaDataMappingDataAccess.CLIENT_ACCOUNT)
            {
                e.ChangedRow = null;
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Null or blank text becomes ""; otherwise the text is trimmed, e.g. "  ab12 " gives
        /// "ab12".
        /// </summary>
        protected override String formatValidatingText(string a_text)
        {
            if (a_text == null || a_text.Trim().Length == 0)
            {
                return "";
            }

            return a_text.Trim();
        }

        public override bool requestValidate()
        {
            // Builds the event arguments with both rows null and the current text, then runs the
            // same changing check that user input triggers.
            LookupValueChangingEventArgs e = new LookupValueChangingEventArgs(null, null, this.Text);
            OnLookupValueChanging(e);
            if (e.Cancel)
            {
                return false;
            }

            try
            {
                this.Text = this.formatValidatingText(this.Text);
                this.ErrorMsg = string.Empty;
                // Validating is raised only when the trimmed text differs from both LookupValue
                // and Value; text equal to either skips it, and both paths return true.
                if (this.LookupValue != this.Text && this.Value != this.Text)
                {
                    OnLookupValueValidating(new LookupValueValidatingEventArgs(this.mLookup.getSelectedRow(), this.lookupValue, this.Text));
                    return true;
                }
                return true;
            }
            catch (Exception exception)
            {
                this.ErrorMsg = exception.Message;
                return false;
            }
        }
    }
}
