using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using mts.connector;
using obmeno.order;
using mts.data;
using mts.req;
using mts.cond;
using mts.compbid;
using mts.compbid.sgx;

using lib.util;
using lib.util.constant;
using lib.ui.qv;
using lib.ui;
using lib.client;

using Newtonsoft.Json.Linq;
using MTS.Messages;
using MTS.CommMethod;
using System.Threading;
using lib.util.debugs;

namespace obmeno.ui
{
    /// <summary>全局键盘鼠标钩子</summary>
    public partial class MainKeyBordHook : IDisposable
    {
        /// <summary>鼠标钩子句柄</summary>
        private int hMouseHook = 0;
        /// <summary>键盘钩子句柄</summary>
        private int hKeyboardHook = 0;
        /// <summary>为真时拦截当前按键</summary>
        public bool bIgnoreCurrentKey;

        public const int WH_MOUSE = 7;
        public const int WH_MOUSE_LL = 14;
        public const int WH_KEYBOARD_LL = 13;

        private HookProc MouseHookProcedure;
        private HookProc KeyboardHookProcedure;

        /// <summary>已按下的控制键</summary>
        public List<Keys> preKeys = new List<Keys>();

        [DllImport("user32.dll", EntryPoint = "SetWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll", EntryPoint = "CallNextHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);

        [DllImport("user32", EntryPoint = "ToAscii")]
        public static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpwTransKey, int fuState);

        [DllImport("user32", EntryPoint = "GetKeyboardState")]
        public static extern int GetKeyboardState(byte[] pbKeyState);

        [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>鼠标事件</summary>
        public event MouseEventHandler OnMouseActivity;
        /// <summary>按下事件</summary>
        public event KeyEventHandler OnKeyDownEvent;
        /// <summary>弹起事件</summary>
        public event KeyEventHandler OnKeyUpEvent;
        /// <summary>字符事件</summary>
        public event KeyPressEventHandler OnKeyPressEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainKeyBordHook()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Stop();
        }

        /// <summary>安装钩子</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start()
        {
            IntPtr l_module = GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName);

            if (hMouseHook == 0)
            {
                MouseHookProcedure = new HookProc(MouseHookProc);
                hMouseHook = SetWindowsHookEx(WH_MOUSE_LL, MouseHookProcedure, l_module, 0);
            }

            if (hKeyboardHook == 0)
            {
                KeyboardHookProcedure = new HookProc(KeyboardHookProc);
                hKeyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, KeyboardHookProcedure, l_module, 0);
            }
        }

        /// <summary>卸载钩子</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            if (hMouseHook != 0)
            {
                UnhookWindowsHookEx(hMouseHook);
                hMouseHook = 0;
            }

            if (hKeyboardHook != 0)
            {
                UnhookWindowsHookEx(hKeyboardHook);
                hKeyboardHook = 0;
            }

            preKeys.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int MouseHookProc(int nCode, int wParam, IntPtr lParam)
        {
            if (nCode >= 0 && OnMouseActivity != null)
            {
                MouseHookStruct l_hook = (MouseHookStruct)Marshal.PtrToStructure(lParam, typeof(MouseHookStruct));
                MouseButtons l_button = MouseButtons.None;
                int l_clicks = 0;

                // WM_LBUTTONDOWN
                if (wParam == 0x201)
                {
                    l_button = MouseButtons.Left;
                    l_clicks = 1;
                }
                // WM_RBUTTONDOWN
                else if (wParam == 0x204)
                {
                    l_button = MouseButtons.Right;
                    l_clicks = 1;
                }

                OnMouseActivity(this, new MouseEventArgs(l_button, l_clicks, l_hook.pt.x, l_hook.pt.y, 0));
            }

            return CallNextHookEx(hMouseHook, nCode, wParam, lParam);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            bool l_handled = false;

            if (nCode >= 0)
            {
                KeyboardHookStruct l_hook = (KeyboardHookStruct)Marshal.PtrToStructure(lParam, typeof(KeyboardHookStruct));
                Keys l_key = (Keys)l_hook.vkCode;
                // WM_KEYDOWN / WM_SYSKEYDOWN
                bool l_is_down = wParam == 0x100 || wParam == 0x104;
                // WM_KEYUP / WM_SYSKEYUP
                bool l_is_up = wParam == 0x101 || wParam == 0x105;

                if (l_is_down)
                {
                    if (IsCtrlAltShiftKeys(l_key) && !preKeys.Contains(l_key))
                    {
                        preKeys.Add(l_key);
                    }

                    if (OnKeyDownEvent != null)
                    {
                        KeyEventArgs l_args = new KeyEventArgs(GetDownKeys(l_key));
                        OnKeyDownEvent(this, l_args);
                        l_handled = l_handled || l_args.Handled;
                    }

                    if (OnKeyPressEvent != null)
                    {
                        byte[] l_state = new byte[256];
                        byte[] l_chars = new byte[2];
                        GetKeyboardState(l_state);

                        if (ToAscii(l_hook.vkCode, l_hook.scanCode, l_state, l_chars, 0) == 1)
                        {
                            KeyPressEventArgs l_press = new KeyPressEventArgs((char)l_chars[0]);
                            OnKeyPressEvent(this, l_press);
                            l_handled = l_handled || l_press.Handled;
                        }
                    }
                }
                else if (l_is_up)
                {
                    if (IsCtrlAltShiftKeys(l_key))
                    {
                        preKeys.RemoveAll(k => k == l_key);
                    }

                    if (OnKeyUpEvent != null)
                    {
                        KeyEventArgs l_args = new KeyEventArgs(GetDownKeys(l_key));
                        OnKeyUpEvent(this, l_args);
                        l_handled = l_handled || l_args.Handled;
                    }
                }

                if (bIgnoreCurrentKey)
                {
                    bIgnoreCurrentKey = false;
                    l_handled = true;
                }
            }

            if (l_handled)
            {
                return 1;
            }

            return CallNextHookEx(hKeyboardHook, nCode, wParam, lParam);
        }

        /// <summary>合并已按下的控制键</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Keys GetDownKeys(Keys key)
        {
            Keys l_keys = key;

            foreach (Keys l_pre in preKeys)
            {
                if (l_pre == Keys.LControlKey || l_pre == Keys.RControlKey)
                {
                    l_keys |= Keys.Control;
                }
                else if (l_pre == Keys.LMenu || l_pre == Keys.RMenu)
                {
                    l_keys |= Keys.Alt;
                }
                else if (l_pre == Keys.LShiftKey || l_pre == Keys.RShiftKey)
                {
                    l_keys |= Keys.Shift;
                }
            }

            return l_keys;
        }

        /// <summary>是否为Ctrl、Alt、Shift键</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsCtrlAltShiftKeys(Keys key)
        {
            return key == Keys.LControlKey || key == Keys.RControlKey
                || key == Keys.LMenu || key == Keys.RMenu
                || key == Keys.LShiftKey || key == Keys.RShiftKey;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class MouseHookStruct
        {
            public POINT pt;
            public int hwnd;
            public int wHitTestCode;
            public int dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class KeyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }
    }

    /// <summary>
    /// 订单号比较器
    /// </summary>
    public class OrderNoComparer : System.Collections.IComparer
    {
        /// <summary>比较</summary>
        /// <param name="o1">第一行</param>
        /// <param name="o2">第二行</param>
        /// <returns>比较结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object o1, object o2)
        {
            return (int)(order_reference.toInteger((string)((Janus.Windows.GridEX.GridEXRow)o1).Cells["reference"].Value)
                       - order_reference.toInteger((string)((Janus.Windows.GridEX.GridEXRow)o2).Cells["reference"].Value));
        }
    }

    /// <summary>
    /// 整数比较器
    /// </summary>
    public class ToIntegerComparer : System.Collections.IComparer
    {
        /// <summary>比较</summary>
        /// <param name="o1">第一个值</param>
        /// <param name="o2">第二个值</param>
        /// <returns>比较结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object o1, object o2)
        {
            if (DEBUG.ON)
            {
                DebugUtils.Info
                (
                    DebugUtils.Debug("",
                                    ".. o1.GetType().Name = " + o1.GetType().Name,
                                    ".. o2.GetType().Name = " + o2.GetType().Name,
                                    ".. o1 = " + o1,
                                    ".. o2 = " + o2),
                    "ToIntegerComparer.Compare(object, object)"
                       );
            }

            return ((IComparable<string>)o1).CompareTo((string)o2);
        }
    }

	/// <summary>券商持股接口</summary>
	internal class StockHolding
    {
        /// <summary>产品的ID</summary>
        public string product_id;
        /// <summary>数量</summary>
        public decimal qty;
        /// <summary>面值</summary>
        public decimal nominal;

        // TP/HX
        public decimal loan_percent;
        public decimal loan_counter_limit;
        public bool loan_counter_limit_empty;

        /// <summary>利率</summary>
        public decimal rate;

        /// <summary>构造器</summary>
        /// <param name="a_product_id">产品的ID</param>
        /// <param name="a_qty">数量</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StockHolding(string a_product_id, decimal a_qty)
        {
            product_id = a_product_id;
            qty = a_qty;
        }
    }

    /// <summary>
    /// 拍卖市场订单买入
    /// </summary>
    public class AuctionMarketOrderBuyMarginMultipler
    {
        /// <summary>下界限</summary>
        public decimal lowerLimit;
        /// <summary>上界限</summary>
        public decimal upperLimit;
        /// <summary>风险乘数器</summary>
        public decimal riskMultiplier;

        /// <summary>构造器</summary>
        /// <param name="a_lower_limit">下界限</param>
        /// <param name="a_upper_limit">上界限</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuctionMarketOrderBuyMarginMultipler(decimal a_lower_limit, decimal a_upper_limit, decimal a_risk_multiplier)
        {
            lowerLimit = a_lower_limit;
            upperLimit = a_upper_limit;
            riskMultiplier = a_risk_multiplier;
        }
    }

    /// <summary>延时交易概要</summary>
    internal class DelayTradeSummary
    {
        /// <summary>买卖标记</summary>
        public string bsflag;
        /// <summary>交易消息ID</summary>
        public string trade_msg_id;

        /// <summary>Ccy</summary>
        public string ccy;
        /// <summary>数量</summary>
        public decimal qty;
        /// <summary>最大卖出量</summary>
        public decimal max_sell_qty;

        /// <summary>现金</summary>
        public decimal cash_io;
        /// <summary>金额</summary>
        public decimal amount;
        /// <summary>BASE的AMT</summary>
        public decimal base_amount;
        /// <summary>费用</summary>
        public decimal charge;
    }

	/// <summary>延时交易消息计时器</summary>
	public partial class DelayTradeMessagesTimer: ITimerProcess
    {
	/// <summary>构造器</summary>
	/// <param name="a_host">主机</param>
	[MethodImpl(MethodImplOptions.NoInlining)]
        public DelayTradeMessagesTimer(ViewClientPortfolioSecurities a_host)
        {
            m_host = a_host;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            if (DEBUG.ON)
                DebugUtils.Info(DebugUtils.Concatenate(a_msg, a_param), this.GetType().Name);
        }

        /// <summary>运行</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void run()
        {
            if (m_host.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(run);
                CommandEvent ce = new CommandEvent(mi, EventCommand.RUN_METHOD);

                GV.vnse_adapter.enqueue(ce);
            }
            else
            {
                if (DEBUG.ON)
                {
                    debugOut("Timer running ..");
                    Trace.WriteLine("debugs.DebugUtils.PersistentQueue.Count = " + DebugUtils.PersistentQueue.Count);
                }

                MocAdapter.onHandDBLastSeq = GV.acc_last_seq - 1;
                MocAdapter.intLastSeq = m_host.dtHandDBLastUpdateTime.fetchSwitchSeqHandDB(); // for Switch Fetch Lastupdate time.
                MocAdapter.intLastOrderSeq = m_host.dtHandDBSwitchLastUpdateTime.fetchSwitchOrderSeqHandDB(); // for Switch Fetch Lastupdate time.

                if (DEBUG.ON)
                    debugOut(".. MocAdapter.onHandDBLastSeq = " + MocAdapter.onHandDBLastSeq, "GV.acc_last_seq = ", GV.acc_last_seq);

						Message = m_host.port_view.fetchMessageHandDB();
						MessageServerTime = m_host.port_view.fetchMessageTimeHandDB();
						IsToday = m_host.port_view.fetchMessageisTodayHandDB();
                        ProdGrpTime = m_host.dtHandDBLastUpdateTime.fetchProdGrpTimeHandDB();
					bool blBroadcast = m_host.dtHandDBBroadCast.fetchBroadCast();
                    string strBroadCastLevel = m_host.dtHandDBBroadCast.fetchBroadCastLevel();
                    GV.broadCastLevel = strBroadCastLevel;
					
                    if (blBroadcast && GV.IsEnableBroadcast == 0)
                        GV.primary_user_control.ShowForm(new frmBroadcast());
					
					/* Casualty Notification Treatment*/
					
					var casualtyNotifications = m_host.dtHandDBCasualtyNotification.fetchCasualtyNotifications();
                if (casualtyNotifications.Count > 0)
					GV.primary_user_control.ShowForm(new frmCasualtyNotification(casualtyNotifications));
				if (DEBUG.ON)
				{
					string swoutmsg = "dtHandDBLastUpdateTime.Count=" + m_host.dtHandDBLastUpdateTime.getDataTable().Count
						+ "on_hand= " + GV.on_hand
						+ "open_pos= " + GV.open_pos;
					debugOut(swoutmsg);
				}

					if (m_host.dtHandDBLastUpdateTime.HasData)
                {
                    if (GV.balance_sheet.HasData)
                    {
                        balance_sheet = GV.balance_sheet.get(0);

                        try
                        {
                            GV.balance_sheet_string = GV.balance_sheet.hand_db.HandBalance;
                        }
                        catch (Exception e)
                        {
                            debugOut(e.Message);
                            debugOut(e.StackTrace);
                        }

                        m_host.port_view.product_lbs.LoadProductsBalanceSheet();

                          m_host.port_view.MocAdapter.LogOut_Update(balance_sheet.login_date, balance_sheet.login_datetime, GV.balance_sheet.hand_db.HandBalance, m_host.port_view.GetUser, m_host.mts_id); //Update LogOut Time and Cash Balance

                        balance_sheet = null;

                        debugOut("..","GV.ipc_products.size() = ", GV.ipc_products.size());

                        if (GV.ipc_products.size() != 0)
                        {
                            DSProducts l_prds = GV.ipc_products.clone();

                            debugOut(
                                DebugUtils.Concatenate
                                (
                                    ".. l_prds.ds = ", l_prds.Serialize<DSProducts>(l_prds),
                                    ".. l_prds.ds.products.Count = ", l_prds.ds.products.Count,
                                    ".. l_prds.GetXml() = ", l_prds.GetXml()
                                    )
                                );

                            m_host.product_view.DataSource = null;
                            m_host.product_view.Clear();
                            m_host.product_view.TableHeaders.Clear();
                            m_host.product_view.GroupTotals.Clear();
                            m_host.product_view.GroupTotalsFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
                            m_host.product_view.GroupTotalsFormatStyle.FontSize = 8.25F;
                            m_host.product_view.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;

                            l_prds.new_proc_positions(GV.cur_positions, GV.cur_orders, GV.effected_balance);

                            m_host.product_view.DataSource = l_prds.ds;

                            m_host.product_view.FilterCondition = ((FluentFilter)m_host.product_view.FilterCondition.ToString());

                            resetColumn(m_host.product_view.RootTable.Columns);
                            resetGroupRow(m_host.product_view.GroupTotals);
                            loadUserProfile(m_host.product_view, "PRODUCT");
                            recoverFormat(m_host.product_view);

                            #region scan the product about this client order and positon at first time display of the product GUI
                            m_host.product_view.BeginInit();

                            foreach (Janus.Windows.GridEX.GridEXRow l_row in m_host.product_view.GetRows())
                            {
                                string l_prdcode = (string)l_row.Cells["product_code"].Value;

                                if (m_host.posi_dict.ContainsKey(l_prdcode) || m_host.order_dict.ContainsKey(l_prdcode))
                                {
                                    l_row.Cells["is_relate"].Value = true;
                                }

                                if (m_host.posi_dict.ContainsKey(l_prdcode)) // check position state.
                                {
                                    decimal left = Convert.ToDecimal(l_row.Cells["ending_qty"].Value);
                                    m_host.posi_dict[l_prdcode].calculatePositionState(left);
                                    m_host.changeStatus(l_prdcode, m_host.posi_dict[l_prdcode].getState(), null);//change the state color and delete symbol
                                }

                                if (m_host.order_dict.ContainsKey(l_prdcode))
                                {
                                    m_host.changeStatus(l_prdcode, null, m_host.order_dict[l_prdcode].getState(true));//change the state color and delete symbol               
                                }
                            }

                            m_host.product_view.EndInit();
                            #endregion scan the product about this client order and positon at first time display of the product GUI

                            if (GV.is_it_responsive_layout)
                            {
                                // no bottom docked product view to fill; the charges and the price view refresh below still run
                            }
                            else
                            {
                                // bottom docked product view, not used by the responsive layout
                                m_host.product_view_bottom.DataSource = null;
                                m_host.product_view_bottom.Clear();
                                m_host.product_view_bottom.TableHeaders.Clear();
                                m_host.product_view_bottom.GroupTotals.Clear();
                                m_host.product_view_bottom.DataSource = l_prds.ds;
                                m_host.product_view_bottom.FilterCondition = ((FluentFilter)m_host.product_view_bottom.FilterCondition.ToString());

                                resetColumn(m_host.product_view_bottom.RootTable.Columns);
                                resetGroupRow(m_host.product_view_bottom.GroupTotals);
                                loadUserProfile(m_host.product_view_bottom, "PRODUCT");
                                recoverFormat(m_host.product_view_bottom);

                                #region scan the product about this client order and positon at first time display of the product GUI
                                m_host.product_view_bottom.BeginInit();

                                foreach (Janus.Windows.GridEX.GridEXRow l_row in m_host.product_view_bottom.GetRows())
                                {
                                    string l_prdcode = (string)l_row.Cells["product_code"].Value;

                                    if (m_host.posi_dict.ContainsKey(l_prdcode) || m_host.order_dict.ContainsKey(l_prdcode))
                                    {
                                        l_row.Cells["is_relate"].Value = true;
                                    }

                                    if (m_host.posi_dict.ContainsKey(l_prdcode)) // check position state.
                                    {
                                        decimal left = Convert.ToDecimal(l_row.Cells["ending_qty"].Value);
                                        m_host.posi_dict[l_prdcode].calculatePositionState(left);
                                        m_host.changeStatus(l_prdcode, m_host.posi_dict[l_prdcode].getState(), null);//change the state color and delete symbol
                                    }

                                    if (m_host.order_dict.ContainsKey(l_prdcode))
                                    {
                                        m_host.changeStatus(l_prdcode, null, m_host.order_dict[l_prdcode].getState(true));//change the state color and delete symbol               
                                    }
                                }

                                m_host.product_view_bottom.EndInit();
                                #endregion scan the product about this client order and positon at first time display of the product GUI
                            }
                        }
					bool isBasic = GV.NetProfitLossCalc == 1 && GV.GrossExpenseCalc == 1;
					bool isBrokComm = GV.NetProfitLossCalc == 2 && GV.GrossExpenseCalc == 1;
					bool isBrokCommSSTest = GV.NetProfitLossCalc == 3 && GV.GrossExpenseCalc == 1;
					bool isBrokSST = GV.NetProfitLossCalc == 4 && GV.GrossExpenseCalc == 1;
					bool isBrokCommTotalSST = GV.NetProfitLossCalc == 5 && GV.GrossExpenseCalc == 1;
					bool isBasicWithRGF = GV.NetProfitLossCalc == 1 && GV.GrossExpenseCalc == 2;
					bool isBrokCommWithRGF = GV.NetProfitLossCalc == 2 && GV.GrossExpenseCalc == 2;
					bool isBrokCommSSTestWithRGF = GV.NetProfitLossCalc == 3 && GV.GrossExpenseCalc == 2;
					bool isBrokSSTWithRGF = GV.NetProfitLossCalc == 4 && GV.GrossExpenseCalc == 2 ;
					bool isBrokCommTotalSSTWithRGF = GV.NetProfitLossCalc == 5 && GV.GrossExpenseCalc == 2;
					if (isBasic || isBrokComm || isBrokCommSSTest || isBrokSST || isBrokCommTotalSST
						|| isBasicWithRGF || isBrokCommWithRGF || isBrokCommSSTestWithRGF || isBrokSSTWithRGF || isBrokCommTotalSSTWithRGF)
					{
						GV.charge_list.Clear();
						GV.delay_order_dict.calculateDelayTradeCharge(out GV.on_hand_ready_to_delete, out GV.delay_order_ready_to_delete);
					}

					GV.vnse_adapter.enqueueForProcessing(new CommandEvent(new RefreshPriceView(), EventCommand.REFRESH_DDE));

					Debug.WriteLine(".. DelayTradeMessageTimer = " + DebugUtils.get_user_code(GV.user_code));
                    }
                }
            }
        }

        /// <summary>间隔</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getInterval()
        {
            return 0;
        }
    }

    /// <summary>交易组信息</summary>
    public class TradingGroupInfo
    {
        /// <summary>交易组编码</summary>
        public string TradingGroupCode;
        /// <summary>交易所代码</summary>
        public string ExchangeCode;
        /// <summary>产品组</summary>
        public string ProductGroup;
        /// <summary>产品编码</summary>
        public string ProductCode;
        /// <summary>产品类型</summary>
        public string ProductTypes;
        /// <summary>限额</summary>
        public decimal Limit;

        /// <summary>构造器</summary>
        /// <param name="a_row">行数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradingGroupInfo(DataRow a_row)
        {
        }
    }
}
