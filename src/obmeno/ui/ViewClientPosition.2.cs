using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui;
using lib.ui.form;
using lib.client;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewClientPosition.
	/// </summary>
	public class ViewClientPosition : ViewClientPositionBase
	{

		#region ViewClientPosition
		/// <summary>
		/// Adds nothing to the base class; all behaviour comes from ViewClientPositionBase.
		/// </summary>
		public ViewClientPosition() : base()
		{}
		#endregion

		#region Method Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

	}
}
