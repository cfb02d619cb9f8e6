/*
 * Reuses the product move approval screen and changes only how its retrieval conditions are built.
 * The base fills the parameters first, then one condition is replaced.
 */
using obmeno.order;
using mts.product;
using obmeno.ui;

using lib.message;
using lib.util;
using lib.data;
using lib.ui;
using lib.ui.control;
using Janus.Windows.GridEX;

using mts.report;

namespace obmeno.ui.client
{
	public partial class ViewProductMoveExApprovalWELREVIA : obmeno.ui.ViewProductMoveApproval
	{

		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewProductMoveExApprovalWELREVIA()
        {
			InitializeComponent();
		}


		#endregion //Constructors 

        #region Protected Methods (1)

        protected override void initRetreiveCondition(lib.data.ParameterRow a_param, lib.data.SqlParameterRow a_sql_param)
        {
            // The base call must come first. If the base ran after the next line, it could write
            // the transaction type condition again.
            base.initRetreiveCondition(a_param, a_sql_param);
			// Overwrites whatever the base stored under the transaction type key with an empty
			// string.
			a_param.setValue(dk.CAS_PRO_TRAN_TYPE, "");
        }

        #endregion

	}
}
