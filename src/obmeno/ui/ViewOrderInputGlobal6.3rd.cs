/*
 * Sets up an order-input form derived from ViewOrderInputGlobal. initializeUI makes the window
 * fixed-border and normal-state. When the trimmed MtsCode is "0110", is_main_user is not "Y" and
 * Main.MemberTraderType is "trader", it presets the client fields.
 */
#pragma warning disable 1591

namespace obmeno.ui
{

    using System;

    
    
    /// <summary>
    ///ViewOrderInputX 的摘要描述。
    ///在 20080615 改成 ViewOrderInput 的衍生版本
    ///</summary>
    public class ViewOrderInputGlobal6 : ViewOrderInputGlobal
    {

        public ViewOrderInputGlobal6()
        {
			    InitializeComponent();
        }
        
        public override void initializeUI()
        {
			    // 2006-08-16
			    this.window.ControlBox = true;
			    this.window.MaximizeBox = true;
			    this.window.MinimizeBox = true;

			    this.window.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			    this.window.WindowState = System.Windows.Forms.FormWindowState.Normal;


			    this.windowStyle = lib.ui.control.UIWindow.Style.Fixed;

			  		// 2006-12-22 對某些情況的 防呆處理
			  		if (lib.common.MtsCode.Trim() == "0110")	// ERROR 處理, 當 Main.MemberTraderType = trader
			  		{

			  			// This call is made with this.DS.pkey before the environment checks below
			  			// read is_main_user.
			  			lib.client.Data1Access.get().ajax1("VALLAREN.is_main_user", this.DS.pkey);

			  			// 是 Trader                                                                             
			  			if (lib.client.Env.get("is_main_user") != "Y"
			  					&& lib.client.Env.get("Main.MemberTraderType") == "trader")
			  			{
			  				// client_code and client_type are overwritten only in this case;
			  				// otherwise both keep the values they already hold.
			  				this.DS.set_value("client_code", lib.client.Env.get("Main.Client_Code") ); // 20100415 2:46 p.m.
			  				this.control_radiobutton("client_type").setData(1);		 // 1=CLIENT, 2=OTHER	
			  			}
			  		}
			}

			private void InitializeComponent() {
			}

			/// <summary>
			/// The body is empty, so nothing runs here before an order is sent, and the inherited
			/// version is not called.
			/// </summary>
			protected override void sendOrderBefore(obmeno.order.OrderInputInfo a_info)
			{
			}     
    }
}

#pragma warning restore 1591
