/*
 * Client-account call detail view built on UIDetailInputView. It supplies
 * ViewClientAccCallsDetailInput as its row input view, and it wires its own Add button handler in
 * InitializeComponent.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Text;


using lib.ui;
using lib.ui.app;
using lib.ui.control;
using lib.ui.appform;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;

using obmeno.common.model;

namespace obmeno.ui.view
{
	public class ViewClientAccCallsDetail : UIDetailInputView
	{
		public ViewClientAccCallsDetail() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Create any fields
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			// 
			// ViewClientAccCallsDetail
			// 
			this.AddButtonClick += this.ViewClientAccCallsDetail_AddButtonClick;
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Supplies the input view type used for this view's rows: a new
		/// ViewClientAccCallsDetailInput on each call.
		/// </summary>
		protected override UIDetailDataRowInputView createInputView()
		{
			return new ViewClientAccCallsDetailInput();
		}

		/// <summary>
		/// Add does not reuse an existing row. It builds a fresh ViewClientAccCallsDetailInput and
		/// opens it through openInputForm with a null first argument and false.
		/// </summary>
		private void ViewClientAccCallsDetail_AddButtonClick(object sender, StateEventArgs e)
		{
			UIDetailDataRowInputView v =
				new ViewClientAccCallsDetailInput();
			this.openInputForm(null, false, v);
		}
	}
}
