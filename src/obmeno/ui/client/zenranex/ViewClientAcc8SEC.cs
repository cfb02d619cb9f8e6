/*
 * Client account screen on ViewClientAccBase. The designer setup is empty, so the base screen is
 * used as it is.
 */
namespace obmeno.ui.client.zenranex
{
	public partial class ViewClientAcc8SEC : obmeno.ui.ViewClientAccBase
	{
		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewClientAcc8SEC()
        {
			InitializeComponent();
		}

		#endregion //Constructors 
	}
}
