/*
 * A product-picking dialog, built on UIView, that wraps a product tree with OK and Cancel buttons.
 * The constructor builds the controls and subscribes to the tree's AfterSelect, so each selection
 * is stored in m_selectedNode. findSelectedTreeNode and findSelectedProduct read that stored node,
 * not the tree. OK and Cancel set DialogResult and double as the accept and cancel buttons for
 * Enter and Escape.
 */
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
	public class ViewSPSelectProduct : lib.ui.control.UIView
	{
        private System.ComponentModel.IContainer components;
        private ViewSPSelectProductTree viewTree;
        private UIButton btnCancel;
        private UIButton btnOK;
        private ProductTreeNode m_selectedNode;

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.viewTree = new obmeno.ui.sp.ViewSPSelectProductTree();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.SuspendLayout();
			// 
			// viewTree
			// 
			this.viewTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.viewTree.Location = new System.Drawing.Point(8, 8);
			this.viewTree.Name = "viewTree";
			this.viewTree.Size = new System.Drawing.Size(304, 320);
			this.viewTree.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(152, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "=Btn.OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(237, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "=Btn.Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ViewSPSelectProduct
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.viewTree);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "ViewSPSelectProduct";
			this.Size = new System.Drawing.Size(320, 367);
			this.Text = "=Btn.Select";
			this.ResumeLayout(false);
		}
		#endregion

		public ViewSPSelectProduct()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Subscribed after InitializeComponent, because viewTree only exists once that has
			// run.
			viewTree.tree.AfterSelect += new TreeViewEventHandler(viewTree_AfterSelect);
		}         

        [DefaultValue(true)]
        public bool activeOnly { get { return true; } 
            set
            {
            } 
        }

        [DefaultValue(false)]
        public bool optionMonthTreeMode { get { return viewTree.optionMonthTreeMode; }
            set
            {
                // The tree is rebuilt only when the mode really changes and the tree is already
                // initialized. The flag is set before initializeUI so the rebuild uses the new
                // mode, and the later assignment covers the uninitialized case.
                if (viewTree.optionMonthTreeMode != value && viewTree.isInitialized)
                {
                    viewTree.optionMonthTreeMode = value;
                    viewTree.initializeUI();
                }
                viewTree.optionMonthTreeMode = value;
            }
        }

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The product row of the selected node; null when no product is selected.
		/// </summary>
		public DataRow findSelectedProduct()
		{
			ProductTreeNode l_node = findSelectedTreeNode();
			// Returns null when nothing is selected, or when the stored node was not a
			// ProductTreeNode.
			return l_node == null ? null : l_node.productRow;
		}

		/// <summary>
		/// The selected node of the tree; null when none is selected.
		/// </summary>
		public ProductTreeNode findSelectedTreeNode()
		{
			return m_selectedNode;
		}

		/// <summary>Keeps the node picked: the tree forgets its selection once the dialog is closed.</summary>
		private void viewTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A node that is not a ProductTreeNode is stored as null.
			m_selectedNode = e.Node as ProductTreeNode;
		}

		public void setExchange(string a_exchange)
		{

		}

	}
}
