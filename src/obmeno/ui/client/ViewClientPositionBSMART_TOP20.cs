/*
 * Declares two view classes that derive directly from ViewClientPosition rather than from
 * ViewClientPositionBSMART, so neither picks up the WFHUseBSMART tab and label changes. Each only
 * adds a beforeDoFind override that forwards to the base, an empty InitializeComponent run after
 * the base constructor, and a forwarding Dispose.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using lib.common;
using lib.ui;

namespace obmeno.ui.client
{
	public class ViewClientPositionBSMART_TOP20 : ViewClientPosition
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionBSMART_TOP20()
            : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }
        #region overrides ----------------------------------------------------------

        /// <summary>
        /// Forwards to the base unchanged, so the search setup matches ViewClientPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void beforeDoFind()
        {
            base.beforeDoFind();
        }
        #endregion

        #region Dispose
        //-------------------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
        #endregion

        #region redesign: order stop -----------------------------------------------
        /// <summary>
        /// This method is empty, so construction leaves the control Name set by the
        /// ViewClientPosition setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion
	}


	/// <summary>
	/// Mirrors ViewClientPositionBSMART_TOP20 member for member, and the two classes differ only in
	/// name.
	/// </summary>
	public class ViewClientPositionBSMART_ORIG : ViewClientPosition
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionBSMART_ORIG()
            : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }
        #region overrides ----------------------------------------------------------

        /// <summary>
        /// Like the TOP20 override, this only forwards and leaves the base search behaviour in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void beforeDoFind()
        {
            base.beforeDoFind();
        }
        #endregion

        #region Dispose
        //-------------------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region redesign: order stop -----------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
