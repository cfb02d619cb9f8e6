using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.ui;
using lib.ui.control;
using welrevia.datasources;
using lib.client;
using lib.core;

namespace obmeno.ui.sp
{
	/// <summary>
	/// Product picker with a product tree and OK/Cancel buttons.
	/// </summary>
	public class ViewSPSelectProduct : lib.ui.control.UIView
	{
        private System.ComponentModel.IContainer components;
        private ViewSPSelectProductTree viewTree;
        private UIButton btnCancel;
        private UIButton btnOK;

		protected override void Dispose( bool disposing )
		{
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
        }
		#endregion

		public ViewSPSelectProduct()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}         

        /// <summary>
        /// The getter returns true whatever value is assigned.
        /// </summary>
        [DefaultValue(true)]
        public bool activeOnly { get { return true; } 
            set
            {
            } 
        }

        [DefaultValue(false)]
        public bool optionMonthTreeMode { get { return true; }
            set
            {

            }
        }

		private void btnOK_Click(object sender, System.EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Callers must check for null before using the returned row.
		/// </summary>
		public DataRow findSelectedProduct()
		{
			return null;
		}

		/// <summary>
		/// Callers must check for null before using the returned node.
		/// </summary>
		public ProductTreeNode findSelectedTreeNode()
		{
			return null;
		}

		private void viewTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		public void setExchange(string a_exchange)
		{

		}

	}
}
