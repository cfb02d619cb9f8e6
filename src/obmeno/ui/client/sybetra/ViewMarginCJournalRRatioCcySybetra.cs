/*
 * Extends the by-currency reverse-ratio margin call journal screen. Its designer setup adds a
 * hidden, right-aligned grid column at position 6 and moves the columns at indexes 7 to 19 one
 * position later.
 */
using Janus.Windows.GridEX;

using lib.message;
using lib.util;
using lib.ui;
using lib.ui.control;

using mts.client;
using obmeno.ui;


namespace obmeno.ui.client.sybetra
{
	public partial class ViewMarginCJournalRRatioCcySybetra : obmeno.ui.ViewMarginCallJournalReverseRatioCcy
	{
		#region Constructors (1)

		public ViewMarginCJournalRRatioCcySybetra() 
		{
			InitializeComponent();
		}

		#endregion Constructors 
	}
}
