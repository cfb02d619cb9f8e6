using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using System.IO.Compression;

using lib.ui.form;
using lib.ui.appform;
using lib.ui.button;
using lib.ui.gridexlayout;
using lib.common;
using lib.common.security;
using lib.ui;
using lib.client;

using obmeno.common;

namespace obmeno.ui {    
	/// <summary>
	/// Summary description for ViewDisclaimer.
	/// </summary>
	public class ViewDisclaimer : UIViewBrowser {

		public ViewDisclaimer () {

			// This call is required by the Windows.Forms Designer.
		 	InitializeComponent();

		}

		protected override UIForm createStartNewWindowForm ( UIViewBrowser a_view ) {
		
			// Returns null, so this view supplies no form when a new window is requested.
			return null;
		
		}	

		/// <summary>
		/// Empty override; no form setup happens for this view.
		/// </summary>
		public override void initializeUIForm () {

		}


		protected void init ( int w, int h ) {
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The view holds no fields, so only the base class cleanup runs.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		/// Left empty, so the view builds no interface content of its own.
		/// </summary>
		public override void initializeUI()
		{
		}
	}

}
