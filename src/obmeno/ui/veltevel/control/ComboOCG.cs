/*
 * A combo box that fills the UIControl contract. Its drop-down style is pinned, and its binding
 * and copy-flag properties report fixed values (null, null, true) and ignore assignments.
 * initializeUI, bindDataSource and applyAntialiasingText do nothing here, so no list is ever
 * loaded.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace obmeno.ui.veltevel.control {
    public partial class ComboOCG : System.Windows.Forms.ComboBox, lib.ui.control.UIControl {

		/// <summary>
		/// Creates the components container that Dispose later releases.
		/// </summary>
		public ComboOCG() {
			InitializeComponent();
		}

		/// <summary>
		/// DefaultValue tells the designer that DropDownList is the default, and the setter below
		/// ignores assignments.
		/// </summary>
		[System.ComponentModel.DefaultValue(System.Windows.Forms.ComboBoxStyle.DropDownList)]
        new public System.Windows.Forms.ComboBoxStyle DropDownStyle {
			get { return base.DropDownStyle; }
            set { }
		}

		[System.ComponentModel.DefaultValue(null)]
		public System.ComponentModel.IListSource bindingDataSource {
			get { return null; }
			set {}
		}

		[System.ComponentModel.DefaultValue(null)]
		public string bindingDataMember {
			get { return null; }
			set {}
		}

		private System.ComponentModel.IListSource _bindingDataSource = null;
		private string _bindingDataMember = null;		
		private bool _includeDropCopy;

		/// <summary>
		/// The getter returns true, the same as its DefaultValue, so the designer never writes it
		/// out.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool includeDropCopy {
			get { return true; }
			set {}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "")]
		public System.Drawing.Color AntialiasingBackColor { get; set; }

		public virtual void initializeUI() {
        }

        public void bindDataSource() {
        }

        public virtual void applyAntialiasingText() {
        }
    }
}
