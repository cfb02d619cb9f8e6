using System;
using System.Data;
using System.Windows.Forms;

using lib.ui;
using lib.ui.common;
using lib.ui.events;
using lib.ui.control;
using lib.ui.form;
using lib.ui.table;
using lib.ui.util;
using lib.ui.win32;
using lib.ui.win32.winuser;
using lib.ui.win32.winuser.More;

using lib.common;
using lib.streaming;
using GlobalEventProcessorAdaptor = lib.streaming.BroadcastReceiver;


namespace obmeno.ui
{
  public class ViewBondOrdersBook : UIFunctionFormView
  {
    #region Constructor

    public ViewBondOrdersBook() : base()
    {
      init();
    }

    #endregion //Constructor

    #region Public Method

    public override void initializeUI()
    {
      base.initializeUI();

      if(Constants.ALLOW_CONNECT_BROADCAST)
      {
        GlobalEventProcessorAdaptor.Instance.Disconnected += viewBondOrders_Disconnected;
        GlobalEventProcessorAdaptor.Instance.Reconnected += viewBondOrders_Reconnected;
        GlobalEventProcessorAdaptor.Instance.Reconnecting += viewBondOrders_Reconnecting;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if(Constants.ALLOW_CONNECT_BROADCAST)
      {
        GlobalEventProcessorAdaptor.Instance.Disconnected -= viewBondOrders_Disconnected;
        GlobalEventProcessorAdaptor.Instance.Reconnected -= viewBondOrders_Reconnected;
        GlobalEventProcessorAdaptor.Instance.Reconnecting -= viewBondOrders_Reconnecting;
      }

      base.Dispose(disposing);
    }

    #endregion // Public Method

    #region UI

    private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion //UI

    #region Private Method

    private void init()
    {
      InitializeComponent();
    }

  #if DEBUG
    private void debugOut(object a_msg, params Object[] a_param)
    {
      DebugUtil.debugOut("ViewBondOrderBook", a_msg, a_param);
    }
  #endif

    #region Broadcast

    private void handleDisconnected(BroadcastReceiverEventArgs e)
    {
      if (this.InvokeRequired)
      {
        Invoke(new MethodInvoker(delegate { setMiscMessageHyperlink(AppInfoFunc.BROADCAST_RECONNECT.Equals(e.ErrorCode) ?
          GeneralMessageCommonReconnect.TEXT : GeneralMessageCommonBroadcast.TEXT, taskReconnect_ActionPerformed); }));
      }
      else
      {
        setMiscMessageHyperlink(AppInfoFunc.BROADCAST_RECONNECT.Equals(e.ErrorCode) ?
          GeneralMessageCommonReconnect.TEXT : GeneralMessageCommonBroadcast.TEXT, taskReconnect_ActionPerformed);
      }
    }

    #endregion Broadcast

    #endregion //Private Method

    #region Private Method (Event)

    #region Broadcast

    private void viewBondOrders_Disconnected(object sender, BroadcastReceiverEventArgs e)
    {
  #if DEBUG
      debugOut("viewBondOrders_Disconnected() " + e.ErrorCode);
  #endif
      handleDisconnected(e);
    }

    private void viewBondOrders_Reconnected(object sender, BroadcastReceiverEventArgs e)
    {
  #if DEBUG
      debugOut("viewBondOrders_Reconnected() " + e.ErrorCode);
  #endif
      if (this.InvokeRequired)
      {
        Invoke(new MethodInvoker(delegate { setMiscMessageHyperlink(""); }));
      }
      else
      {
        setMiscMessageHyperlink("");
      }
    }

    private void viewBondOrders_Reconnecting(object sender, BroadcastReceiverEventArgs e)
    {
  #if DEBUG
      debugOut("viewBondOrders_Reconnecting() " + e.ErrorCode);
  #endif
    }

    #endregion //Broadcast    

    #endregion //Private Method (Event)

    #region Protected Method

    protected virtual void refreshBook() { }

    protected virtual bool isJournalOrder(DataRow a_row)
    {
      return true;
    }

    public override void setMiscSettings(string a_setting)
    {
      base.setMiscSettings(a_setting);
    }

    public override string getMiscSettings()
    {
      return null;
    }

    private void taskReconnect_ActionPerformed(object sender, EventArgs e)
    {
  #if DEBUG
      debugOut("taskReconnect_ActionPerformed() reconnect");
  #endif
      GlobalEventProcessorAdaptor.Instance.connect();
    }

    #endregion //Protected Method
  }
}
