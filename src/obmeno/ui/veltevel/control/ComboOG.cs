/*
 * A combo box that lists gateway OG codes from the current database engine and can bind the picked
 * code to an outside data source. initializeUI forces the DropDownList style through the base
 * property and then calls bindDataSource. bindDataSource loads the lookup table and links
 * SelectedValue to bindingDataMember only when both bindingDataSource and that member are set.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace obmeno.ui.veltevel.control {
    public partial class ComboOG : System.Windows.Forms.ComboBox, lib.ui.control.UIControl {

		public ComboOG() {
			InitializeComponent();
		}

		[System.ComponentModel.DefaultValue(System.Windows.Forms.ComboBoxStyle.DropDownList)]
        new public System.Windows.Forms.ComboBoxStyle DropDownStyle {
			get { return base.DropDownStyle; }
            // Assignments are dropped; only initializeUI changes the style, by writing to base.
            set { }
		}

		[System.ComponentModel.DefaultValue(null)]
		public System.ComponentModel.IListSource bindingDataSource {
			get { return _bindingDataSource; }
			set { _bindingDataSource = value; }
		}

		[System.ComponentModel.DefaultValue(null)]
		public string bindingDataMember {
			get { return _bindingDataMember; }
			set { _bindingDataMember = value; }
		}

		private System.ComponentModel.IListSource _bindingDataSource = null;
		private string _bindingDataMember = null;		
		private bool _onlyVELTEVEL;

		[System.ComponentModel.DefaultValue(false)]
		public bool onlyVELTEVEL {
			get { return true; }
			set {}
		}

		/// <summary>
		/// Lists the gateways to pick from, the first one picked.
		/// </summary>
		public virtual void initializeUI() {
			// Writes through base because this class's DropDownStyle setter ignores values.
			base.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			bindDataSource();
        }

		/// <summary>
		/// Lists the OG codes of the gateways (the named query Lookup.BSSOG); with a binding data source, the
		/// picked code follows its bindingDataMember.
		/// </summary>
        public void bindDataSource() {
			// Reloads the table on each call, with an empty parameter row.
			System.Data.DataTable l_ogs = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("Lookup.BSSOG", new lib.data.ParameterRow());
			// Display and value both use og_code, so SelectedValue is the shown code itself.
			this.DisplayMember = "og_code";
			this.ValueMember = "og_code";
			this.DataSource = l_ogs;
			if (_bindingDataSource != null && !string.IsNullOrEmpty(_bindingDataMember)) {
				// Clearing first keeps a repeated call from adding a second SelectedValue binding,
				// which WinForms rejects with an exception.
				this.DataBindings.Clear();
				// GetList() supplies the list the binding reads, and bindingDataMember names the
				// field that takes the picked code.
				this.DataBindings.Add("SelectedValue", _bindingDataSource.GetList(), _bindingDataMember);
			}
        }

        public virtual void applyAntialiasingText() {
        }
    }
}
