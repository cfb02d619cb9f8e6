/*
 * Client account screen built on ViewClientAccBase. The designer setup is empty, so the base
 * screen shows unchanged.
 */
namespace obmeno.ui.client.talledex
{
	public partial class ViewClientAccTALLEDEX : obmeno.ui.ViewClientAccBase
	{
		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewClientAccTALLEDEX()
        {
			InitializeComponent();
		}

		#endregion //Constructors 
	}
}
