/*
 * Derives the reverse-ratio margin call journal screen. The constructor chains to the base
 * constructor and adds nothing of its own.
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
	public partial class ViewMarginCJournalRRatioSybetra : obmeno.ui.ViewMarginCallJournalReverseRatio
	{
		#region Constructors (1)

		public ViewMarginCJournalRRatioSybetra() 
            : base()
		{			
		}

		#endregion Constructors 

	}
}
