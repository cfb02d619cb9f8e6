using System.ComponentModel;
using System.Windows.Forms;

using lib.core;
using lib.util;
using lib.client;
using lib.ui;
using lib.ui.appform;
using lib.ui.other;

using obmeno.chart;
using obmeno.price;
using obmeno.order;
using obmeno.util;
using obmeno.portfolio;
using obmeno.tools;

namespace obmeno.ui
{
	#region Extended ViewDocument

	#endregion

	/// <summary>
	/// Base document view built on the control form view; adds no behaviour of its own.
	/// </summary>
	public class ViewDocument : global::lib.ui.appform.UIControlFormView
	{
		#region Constructor

		public ViewDocument()
		{
		}

		#endregion

		#region Class Protected Methods

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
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
