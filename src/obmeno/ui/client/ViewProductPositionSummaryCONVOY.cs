/*
 * A view extending ViewProductPositionSummary whose initializeUI and refresh overrides call the
 * base class versions. It nests a public AlterTimer that implements ITimerProcess and whose
 * constructor takes the owning view. getMiscSettings and setMiscSettings override the base class's
 * settings string pair, and showAlertMessage is public.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.module;
using lib.data;
using lib.client;
using lib.dialog;
using obmeno.pricefeed;
using obmeno.ui.Exp.Common;
using Janus.Windows.GridEX;
using lib.util;
using lib.ui.widget;
using Dapfor.Net.Ui;

namespace obmeno.ui.client
{
	public class ViewProductPositionSummaryCONVOY : ViewProductPositionSummary
	{
		/// <summary>
		/// Implements ITimerProcess through run and getInterval; its constructor receives the view
		/// it belongs to.
		/// </summary>
		public class AlterTimer : ITimerProcess
		{
			public AlterTimer(ViewProductPositionSummaryCONVOY a_form)
			{
			}

			public void run()
			{
			}

			public int getInterval()
			{
				return 0;
			}
		}

		public ViewProductPositionSummaryCONVOY()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}

		public override void initializeUI()
		{
			// Without this call the override would replace the base class's UI setup entirely.
			base.initializeUI();
		}

		public override void setMiscSettings(string a_setting)
		{
		}

		public override string getMiscSettings()
		{
			return null;
		}

		private void taskSetting_ActionPerformed(object sender, EventArgs e)
		{
		}

		protected override void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
			// Without this call the base class's refresh behaviour would be lost, since the
			// override replaces it.
			base.tbRefresh_ActionPerformed(sender, e);
		}

		public void showAlertMessage()
		{
		}
	}
}
