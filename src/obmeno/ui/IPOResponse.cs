using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using mts.connector;
using obmeno.order;

using lib.ui;
using lib.ui.qv;
using lib.util;
using lib.util.constant;
using lib.util.debugs;

using MTS.CommMethod;
using Newtonsoft.Json.Linq;
using System.Data.OleDb;
using mts.connector.socket;
using System.Security.Cryptography;
using obmeno.ui.metatrader;
using mts.compbid;
using lib.client;

namespace obmeno.ui
{
    public class IPOResponse: IResponse
    {
        public string Code;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void process()
        {
            if (DEBUG.ON)
            {
                DebugUtils.Info("method called", "IPOResponse.process()");
            }

            if (GV.is_it_responsive_layout)
            {
                ViewProductOnHand l_view = GV.gui_elems.get(e_general_gui_keys.VIEW_PORTFO).UC as ViewProductOnHand;
                string l_product_id = l_view.getProductID();

				//For Sell IPO
                if (GV.ipo_arr != null)
                {
                    for (int i = 0; i < GV.ipo_arr.Length; i++)
                    {
                        if (GV.ipo_arr[i] == l_product_id)
                        {
                            GV.gui_elems.get(e_general_gui_keys.VIEW_PORTFO).UC.ShowForm(new frmOrderInputIPO(-1, true));
                        }
                    }
                }

                //For Buy IPO
                if (GV.buyIPOdt != null && GV.buyIPOdt.Rows.Count>0)
                {
                    if (Convert.ToString(GV.buyIPOdt.Rows[0]["product_code"])== l_product_id)
                    {
                        GV.gui_elems.get(e_general_gui_keys.VIEW_PORTFO).UC.ShowForm(new frmOrderInputIPO(-1, false));
                    }
                }
            }
            else
            {
                GV.main_user_control.ShowForm(new frmOrderInputIPO(-1, true));
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void getIPOInputScreen()
		{
			if (GV.is_it_responsive_layout)
			{
					GV.gui_elems.get(e_general_gui_keys.VIEW_PORTFO).UC.ShowForm(new frmOrderInputIPO(-1, false, Code));

			}
			else
			{
				GV.main_user_control.ShowForm(new frmOrderInputIPO(-1, true));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPOResponse()
		{
		}
    }
}
