/*
 * A market chart form view whose only setup is the size, minimize box and caption applied at
 * construction.
 */
using System.Drawing;
using System.Windows.Forms;
using lib.ui.form;

namespace obmeno.ui.mkdata {
	////////////////////////////////////////////////////////////////////////////
	//
	// class ViewMarketChartMaster
	//
	public class ViewMarketChartMaster : UIFunctionFormView {
		/////////////////////////////////////////////////////////////////////////
		//
		// constructors
		//
		public ViewMarketChartMaster() {
			this.InitializeComponent();
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// protected methods
		//
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}

		/// <summary>
		/// Starts the client area at 1014 by 564 pixels and uses the class name as both name and
		/// title.
		/// </summary>
		private void InitializeComponent() {
			// 
			// ViewMarketChartMaster
			// 
			this.ClientSize = new System.Drawing.Size( 1014, 564 );
			this.MinimizeBox = true;
			this.Name = "ViewMarketChartMaster";
			this.Text = "ViewMarketChartMaster";
		}
	}
} // end of mts.ui.mkdata
