/*
 * A UIView for shortcut keys tied to a ViewSPOrderInputProductSetting.SPSetting, the one argument
 * that loadShortcutKeys and saveShortcutKeys each take. The constructor builds the controls
 * through InitializeComponent, and Dispose hands off to UIView.
 */
using System;
using System.Runtime.CompilerServices;
using lib.core;
using lib.ui;
using lib.ui.control;
using Dapfor.Net;
using Dapfor.Net.App;
using Dapfor.Net.Query.Operand;
using Dapfor.Net.Query.Operand.Event;
using Dapfor.Net.Ui;
using Janus.Windows.GridEX.EditControls;
namespace obmeno.ui.sp
{
public class ViewSPOrderInputProductSettingShortcutKey : UIView
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ViewSPOrderInputProductSettingShortcutKey()
	{
		// The controls are built inside the constructor, before a caller can reach
		// loadShortcutKeys or saveShortcutKeys.
		InitializeComponent();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnOK_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnCancel_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void loadShortcutKeys(ViewSPOrderInputProductSetting.SPSetting a_load_setting)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void saveShortcutKeys(ViewSPOrderInputProductSetting.SPSetting a_save_setting)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		// Passing the same flag through lets UIView release what it holds.
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
	}
}
}
