using System.Runtime.CompilerServices;
using lib.ui;
using lib.util;
using lib.util.constant;
using lib.util.ipcs;
using obmeno.order;
using lib.client;

namespace obmeno.ui
{
    public class GTSLiteClientStartup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void startup()
        {
			
			#region API_BASED_CHANGES
			//use API base login form
			GV.lite_client_startup = this;

            GV.product_code_dict = new ProductCodeDict();

            GV.ipc_agent = new CommonTransferAgent(GV.mts_id);
            GV.ipc_agent.open();

            getLoginForm().ShowDialog();
			#endregion

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual ViewLogin getLoginForm()
        {
			#region API_BASED_CHANGES
            return new ViewLogin();
			#endregion
        }
    }
}
