/*
 * Provides the investor id editing pair: ViewInvestorIdDetail builds a ViewInvestorIdDetailInput
 * as its input view. The input form lets the investor id be edited only while a new record is
 * being entered, and it re-checks this on each data row change. It also filters keystrokes in that
 * box to digits and backspace.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.common;


	// ======================================================================================================
	// ClassName	: ViewInvestorIdDetailInput
	// Description	: View of the Input Box for UIDetailDataRowInputView instance.
	// ======================================================================================================
	public partial class ViewInvestorIdDetailInput : UIDetailDataRowInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewInvestorIdDetailInput()
		{
			this.InitializeComponent();
			this.txtInvestorId.KeyPress += new KeyPressEventHandler(this.txtInvestorId_KeyPress);
			// Each data row change re-runs the key-field check, so moving from a new record to an
			// existing one disables the id box.
			this.DataRowChanged += new EventHandler(this.ViewInvestorIdDetailInput_ProtectKeyFields);
		}

		// ----------------------------------------------------------------
		private void ViewInvestorIdDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
			// New mode enables the id box; any other mode disables it, which keeps an existing
			// record's key fixed.
			if (this.isNewMode())
			{
				this.txtInvestorId.Enabled  = true;
			}
			else
			{
				this.txtInvestorId.Enabled  = false;
			}
		}

		// ----------------------------------------------------------------
		// restrict investor id text box value to digits
		// ----------------------------------------------------------------
		private void txtInvestorId_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Char.IsDigit accepts any Unicode decimal digit, not only 0-9; backspace is let
			// through so entries can be corrected, and every other key is swallowed by setting
			// Handled.
			if (Char.IsDigit(e.KeyChar))
			{
				e.Handled = false;
			}
			else if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		// ----------------------------------------------------------------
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

		// ----------------------------------------------------------------
		private UIGrid gridEX1;
		private TextBox txtInvestorId;

		/// <summary>
		/// Lays out the id text box at the top and a 400 by 60 grid below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridEX1 = new UIGrid();
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Location = new System.Drawing.Point(8, 36);
			this.gridEX1.Size = new System.Drawing.Size(400, 60);
			this.txtInvestorId = new TextBox();
			this.txtInvestorId.Name = "txtInvestorId";
			this.txtInvestorId.Location = new System.Drawing.Point(8, 8);
			this.txtInvestorId.Size = new System.Drawing.Size(200, 20);
			this.Controls.Add(this.txtInvestorId);
			this.Controls.Add(this.gridEX1);
			this.gridEX1.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
            // 
            // ViewInvestorIdDetailInput
            // 
            this.ClientSize = new System.Drawing.Size(422, 136);
			this.Name = "ViewInvestorIdDetailInput";

		}
	}


	// ======================================================================================================
	// ClassName	: ViewInvestorIdDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public class ViewInvestorIdDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewInvestorIdDetail()
		{
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewInvestorIdDetailInput tviewInput = new ViewInvestorIdDetailInput();

			// The input window is titled after this view with " - Input" appended.
			tviewInput.Text				= this.Text + " - Input";

			return(tviewInput);
		}

		// ----------------------------------------------------------------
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

		// ----------------------------------------------------------------
		private UIGrid icTable { get { return this.gridData; } }

		private void InitializeComponent()
		{
			this.icTable.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
            // 
            // ViewInvestorIdDetail
            // 
            this.ClientSize = new System.Drawing.Size(527, 472);
			this.Name = "ViewInvestorIdDetail";

		}
	}
}
