/*
 * A client position view that adds no behaviour to ViewClientPositionBase. Its constructor runs
 * the base constructor and then an empty InitializeComponent, and Dispose only forwards to the
 * base class.
 */
#region USING =========================================================
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.common;
using obmeno.common.model;
using obmeno.ui.usercontrol;

using lib.client;
using lib.ui;
using lib.ui.control;
using Newtonsoft.Json.Linq;
using mts.client;
#endregion ========================================================USING
namespace obmeno.ui
{
	public class ViewClientPosition : ViewClientPositionBase
	{
		public ViewClientPosition()
			: base()
		{	                       
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing) 
		{
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Has an empty body, so no controls or properties are set here beyond what the base class
		/// creates.
		/// </summary>
		private void InitializeComponent() {
		}
		#endregion
	}
}
