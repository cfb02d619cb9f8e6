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

namespace obmeno.ui.view
{
	/// <summary>
	/// Detail list view for per-account product limits; rows are edited through
	/// ViewClientAccProductInfoDetailInput.
	/// </summary>
	public class ViewClientAccProductInfoDetail : UIDetailInputView
	{
		public ViewClientAccProductInfoDetail() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public override void initializeUI()
		{
			base.initializeUI();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Create any fields
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewClientAccProductInfoDetail
			// 
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Called by the base view to build the input form for a product-limit row.
		/// </summary>
		protected override UIDetailDataRowInputView createInputView()
		{
			return new ViewClientAccProductInfoDetailInput();
		}

	}
}
