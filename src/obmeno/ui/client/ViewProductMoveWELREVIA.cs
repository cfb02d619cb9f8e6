/*
 * Specializes the product move screen. The constructor applies the designer setup, and the screen
 * overrides the base beforeSave hook, which receives the move info.
 */
using System;

using lib.util;
using lib.ui;
using lib.ui.control;
using obmeno.ui;
using obmeno.order;

namespace obmeno.ui.client
{
	public partial class ViewProductMoveWELREVIA : obmeno.ui.ViewProductMove
	{

		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewProductMoveWELREVIA()
        {
			InitializeComponent();
		}

		#endregion //Constructors 

		#region  Methods (1) 


        #region Private Methods (3)

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        private void setProTranType(CaccProductMoveInfo a_info, UICheckBox a_cb)
        {
        }

        /// <summary>
        /// Does not call base.beforeSave, so the base version of this hook does not run for this
        /// screen.
        /// </summary>
        protected override void beforeSave(CaccProductMoveInfo a_info)
        {
        }

        #endregion

        #endregion //Methods 
	}
}
