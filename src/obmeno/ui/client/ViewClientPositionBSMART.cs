/*
 * Declares a chain of view classes rooted in ViewClientPosition. ViewClientPositionBSMART adds a
 * pass-through beforeDoFind override, and the Margin, MarginStopout and WFHUseBSMART classes each
 * derive from it. Only WFHUseBSMART changes behaviour: it turns on autoFind, sets a localized
 * label, and trims the condition tabs to those titled New. Every constructor runs the base
 * constructor before its own empty InitializeComponent, and every Dispose only forwards to the
 * base.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using lib.common;
using lib.ui;

namespace obmeno.ui.client
{
	public class ViewClientPositionBSMART : ViewClientPosition
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionBSMART()
            : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }
        #region overrides ----------------------------------------------------------

        /// <summary>
        /// Calls the base hook unchanged, so searching behaves as in ViewClientPosition for this
        /// class and its subclasses.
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
        /// <summary>
        /// This method is private to this class, so it does not replace the InitializeComponent of
        /// ViewClientPosition. Both run, and the base one runs first through the base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion
    }

    public class ViewClientPositionBSMARTMargin : ViewClientPositionBSMART
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionBSMARTMargin() : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }
        #region Dispose
        //-------------------------------------------------------------------------
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
        #endregion

        #region redesign: order stop -----------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion
	}

    public class ViewClientPositionBSMARTMarginStopout : ViewClientPositionBSMART
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionBSMARTMarginStopout()
            : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }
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

    public class ViewClientPositionWFHUseBSMART : ViewClientPositionBSMART
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionWFHUseBSMART()
            : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }
        /// <summary>
        /// Runs base.initializeUI first, so the two assignments below replace any values the base
        /// set for autoFind and the label text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();
            this.autoFind = true;
            this.label.Text = Lang.Get("lbl_document_positionstopin", Lang.dicLbl);
        }
        /// <summary>
        /// Keeps only the condition tabs whose Text is exactly New, after the base has built the
        /// tab set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void initTabPage()
        {
            base.initTabPage();

            // The index advances only when a tab is kept, because RemoveAt shifts later tabs down
            // into the current slot. For tabs A, New, B: A is removed at 0, New is kept and i
            // becomes 1, then B is removed at 1, leaving New. With no New tab every tab is
            // removed, and duplicate tabs named New all survive.
            int i = 0;
            while (i < this._selectTabPageCondition.Tab.TabPages.Count)
            {
                if (this._selectTabPageCondition.Tab.TabPages[i].Text != "New")
                    this._selectTabPageCondition.Tab.TabPages.RemoveAt(i);
                else
                    i = i + 1;
            }
        }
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
