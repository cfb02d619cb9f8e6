/*
 * A trade turnover book in which every row counts as a journal order and reloads go through the
 * streaming filter. initializeUI first lets the base class build the view. It then fills a toolbar
 * with a fixed list of tools, wires the known button tools to handlers, removes other button tools
 * from the standard toolbar and subscribes to the trade grid's events. The refresh tool, the
 * settings dialog, trade-accept and refreshBook all end in setFilter with refresh set.
 * LoadSettingsAfter applies the filter without refresh before the base settings load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Janus.Windows.GridEX;

using Dapfor.Net.Ui;

using lib.streaming;
using lib.ui.control;
using lib.ui.form;
using lib.ui.appform;
using lib.ui.setting;
using lib.ui.layouter;
using lib.common;
using obmeno.common.local;
using mts.contexts;
using mts.contexts.setting;
using obmeno.common.DapforBusinessData;

using mts.settings;
using obmeno.common;
using obmeno.common.DapforBusinessData.TradesTurnover;
using Dapfor.persistent;
using MTSClient.PresentationLayer.SepView;
using lib.ui.message;
using Dapfor.UtilityF;

namespace obmeno.ui
{
    public partial class ViewTradeTurnoverJournal : ViewTradeTurnoverBook
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewTradeTurnoverJournal()
        {
            // Construction only builds the designer components through init; toolbar and grid
            // wiring waits for initializeUI.
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void init()
        {
            InitializeComponent();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override void initializeUI()
        {
            // Base setup runs before anything below touches Items, the toolbars or viewTrade.
            base.initializeUI();

            // setupToolbar is given this toolbar's id and the seven tool ids below.
            UltraToolbar tbTradeBook = new UltraToolbar("mtb-trade-turnover-journal");
            tbTradeBook.Text = "Trade Turnover Book";

            this.setupToolbar(tbTradeBook, new string[] { 
                    "cmlb-tradebook-refresh", 
                    "cmlb-tradebook-setting",
                    "cmlb-tradebook-up",
                    "cmlb-tradebook-down",
                    "cmlb-exportExcel",
                    "cmlb-tb-expand",
                    "cmlb-tb-collapse"});
            // The index only advances on kept tools; removing a tool shifts the next one into slot
            // i, so incrementing there would skip it.
            for (int i = 0; i < Items[0].Tools.Count; )
            {
                // Tools that are not buttons are kept as they are and only move the index on.
                if (Items[0].Tools[i].Tool is ButtonTool)
                {
                    // The tool name picks the handler. The names cmlb-clientinfo and
                    // cmlb-tradebook-filter are also wired here although they are not among the
                    // ids passed to setupToolbar.
                    switch (Items[0].Tools[i].ToolName)
                    {
                        // Each wired case advances i itself; the default case deliberately does
                        // not.
                        case "cmlb-tradebook-refresh":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbRefresh_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-tradebook-setting":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbSetting_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-clientinfo":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbClientInfo_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-tradebook-filter":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbFilter_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-tradebook-up":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbUp_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-tradebook-down":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbDown_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-exportExcel":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbExportExcel_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-tb-expand":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbExpandAll_ActionPerformed;
                            ++i;
                            break;
                        case "cmlb-tb-collapse":
                            ((ButtonTool)Items[0].Tools[i].Tool).ActionPerformed += tbCollapseAll_ActionPerformed;
                            ++i;
                            break;
                        // Any button not in the list above is removed from the standard toolbar.
                        default:
                            // Removing by index i assumes that esib_Standard.Tools holds the same
                            // sequence as Items[0].Tools, since i was counted over the latter.
                            esib_Standard.Tools.Remove(i);
                            break;
                    }
                }
                else
                {
                    ++i;
                }
            }

            // This build type drops the group separator and the second meta toolbar item.
            if (obmeno.contexts.context.KEY_BUILD_TYPE == obmeno.settings.const_devel.BUILD_TYPE_ELRIMEX2)
            {
                esib_Standard.InstanceProps.IsFirstInGroup = false;
                tb_meta.Items.RemoveAt(1);
            }


            // Subscribed again here in addition to the base class, so the received handler can run
            // from both levels.
            viewTrade.TradeReceived += viewTrade_TradeReceived;
            // Each grid event is tied to one handler in this class; the handlers that act are the
            // expand, collapse, refresh, settings and accept-change ones.
            viewTrade.LoadingRow += viewTrade_LoadingRow;
            viewTrade.RowClick += viewTrade_RowClick;
            viewTrade.FormKeyDown += viewTrade_FormKeyDown;
            viewTrade.ContextMenuFunctionClicked += viewTrade_ContextMenuFunctionClicked;
            viewTrade.ContextMenuPopup += viewTrade_ContextMenuPopup;
            viewTrade.TradeUpdated += viewTrade_TradeUpdated;
            viewTrade.TradeAcceptChange += viewTrade_TradeAcceptChange;

            // Sync the modified date before applying settings so they see current data.
            syncModifedDate();

            setSettingEffective();
        }

        private void setSettingEffective()
        {
        }


        #region Auto-generated code
        /// <summary>
        /// Designer components are released only on an explicit dispose, and then the base class
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

        }
        #endregion



        /// <summary>
        /// The message gets the view tag as a prefix, and the extra arguments go to Debug.WriteLine
        /// with it.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Debug.WriteLine("@ViewTradeTurnover, " + a_msg, a_param);
        }


        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
            // Reapplies the saved streaming filter with refresh set, which reloads the book.
            viewTrade.setFilter(viewTrade.SettingStreamingFilter,true);
        }

        private void tbSetting_ActionPerformed(object sender, EventArgs e)
        {
            int l_result;
            // The dialog opens in filter mode: the dialog-mode property is passed to it under the
            // setting-filter key.
            Properties l_setting_filter = new Properties();
            l_setting_filter.setProperty(TradeBookSetting.PARAM_DIALOGMODE, TradeBookSetting.VALUE_DIALOGMODE_FILTER);
            ViewDialogParams l_params = new ViewDialogParams();
            l_params.putValue("setting-filter", l_setting_filter);
            TradeBookSettingDialog l_tp_dialog_filter = new TradeBookSettingDialog();

            {
                l_tp_dialog_filter.setLayout(UILayoutTypes.VERTICALLY,300,500);
                // The dialog result and returned data set are not used; the filter is reapplied
                // below regardless of how the dialog closed.
                DataSet dataSet = UIDialogManager.getSingleton().trigger(l_tp_dialog_filter, viewTrade.getDataSet(), l_params, out l_result);
                // After the dialog returns, the base class records user activity and refreshes
                // reason codes, and only then is the filter reapplied.
                base.signalUserActivity();
                base.refreshReasonCode();
            }
			// Reapplying the filter with refresh reloads the book with any changed settings.
			viewTrade.setFilter(viewTrade.SettingStreamingFilter,true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected override void refreshBook()
        {
            // Every caller of refreshBook, including ensureRowVisisble, reloads through the filter
            // with refresh set.
            viewTrade.setFilter(viewTrade.SettingStreamingFilter, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected override bool isJournalOrder(DataRow a_row)
        {
            // Every row counts as a journal order in this view, and a_row is not inspected.
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override void setMiscSettings(string a_setting)
        {
            // Settings strings pass straight through to the base class in both directions.
            base.setMiscSettings(a_setting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override string getMiscSettings()
        {
            return base.getMiscSettings();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override void LoadSettingsAfter()
        {
            // Filter is applied before base settings load, without forcing a refresh.
            viewTrade.setFilter(viewTrade.SettingStreamingFilter);

            base.LoadSettingsAfter();
        }

        private void tbClientInfo_ActionPerformed(object sender, EventArgs e)
        {
        }


        private void viewTrade_TradeReceived(object s, ViewTradeTurnover.TradeEventArgs e)
        {
        }

        private void viewTrade_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void tbFilter_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void viewTrade_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void viewTrade_ContextMenuFunctionClicked(object sender, ViewTrades2.ContextMenuFunctionEventArgs e)
        {
        }

        private void viewTrade_ContextMenuPopup(object sender, EventArgs e)
        {
        }

        private void viewTrade_TradeUpdated(object sender, ViewTrades2.TradeEventArgs e)
        {
        }

        private void viewTrade_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void tbDown_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbUp_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbExportExcel_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbExpandAll_ActionPerformed(object sender, EventArgs e)
        {
            // The expand and collapse tools act on the whole viewTrade grid at once.
            viewTrade.expandGrid();
        }

        private void tbCollapseAll_ActionPerformed(object sender, EventArgs e)
        {
            viewTrade.collapseGrid();
        }


        private void viewTrade_TradeAcceptChange(object sender, EventArgs e)
        {
            // Accepting a change reloads the whole book through the filter.
            ensureRowVisisble();
        }


        private void ensureRowVisisble()
        {
            // No scrolling or selection change is made here; the book is only reloaded through
            // refreshBook.
            this.refreshBook();
        }
    }
}
