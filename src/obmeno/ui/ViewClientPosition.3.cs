/*
 * Defines a Windows Forms view on top of ViewClientPositionBase whose own setup only assigns the
 * control Name. Construction and disposal otherwise defer to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using lib.common;
using lib.ui;
using lib.common.CommonMethod;

namespace obmeno.ui
{
	public class ViewClientPosition : ViewClientPositionBase
	{ 
        /// <summary>
        /// NoInlining, which marks each method here, keeps the JIT from inlining the method into
        /// its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPosition() : base()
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
            //
            // ViewClientPosition
            //
            this.Name = "ViewClientPosition";
        }
        #endregion
	}
}
