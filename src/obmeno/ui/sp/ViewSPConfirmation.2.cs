/*
 * Declares part of a UIView-derived form whose public and static methods each return a
 * DialogResult, and each of those, as shown, returns default(DialogResult). A static queue of
 * ViewSPConfirmation instances is created once by the static constructor and is shared by every
 * instance and static method of the type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using obmeno.common;
using obmeno.common.util;

using lib.ui;
using lib.ui.control;
using System.Drawing;

namespace obmeno.ui.sp
{
	public partial class ViewSPConfirmation : UIView
	{
		public ViewSPConfirmation()
		{
			InitializeComponent();
		}

		public void setTrade(DataRow a_trade_row)
		{
		}

		public static DialogResult showTrade(IWin32Window a_win,DataRow a_trade_row)
		{
			// default(DialogResult) is DialogResult.None, so a caller comparing the result with OK
			// or Yes matches neither.
			return(default(DialogResult));
		}

		private void debugOut(Object a_msg,params Object[] a_param)
		{
		}

		public DialogResult ShowMessageDialog(IWin32Window a_window)
		{
			return(default(DialogResult));
		}

		public static DialogResult showError(IWin32Window a_win,String a_text)
		{
			return(default(DialogResult));
		}

		public static DialogResult showError(IWin32Window a_win,String a_text,Color? a_backColor)
		{
			return(default(DialogResult));
		}

		public static DialogResult showDialog(IWin32Window a_win,String a_text)
		{
			return(default(DialogResult));
		}

		public static DialogResult showDialog(IWin32Window a_win,String a_text,Color? a_backColor)
		{
			return(default(DialogResult));
		}

		public static DialogResult showDialog(IWin32Window a_win,String a_client_acc,String a_bs,String a_product,String a_action,DialogType a_dialog_type)
		{
			return(default(DialogResult));
		}

		public static DialogResult showDialog(IWin32Window a_win,DataRow a_order_row,String a_action,DialogType a_dialog_type)
		{
			return(default(DialogResult));
		}

		private void btnYes_Click(Object sender,EventArgs e)
		{
		}

		private static void showPendingMessage(Object state)
		{
		}

		private void btnNo_Click(Object sender,EventArgs e)
		{
		}

		protected override void Dispose(Boolean disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		static ViewSPConfirmation()
		{
			// A static constructor runs once, before the type is first used, so pendingMessage
			// already exists when any static method or instance reaches it.
			pendingMessage = new Queue<ViewSPConfirmation>();
		}
	}
}
