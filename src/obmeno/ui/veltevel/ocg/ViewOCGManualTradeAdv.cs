/*
 * Subclass of ViewOCGManualTrade that adds no members; its empty constructor only runs the
 * implicit base constructor, so all behaviour comes from the parent view.
 */
using System.Windows.Forms;
using obmeno.ui.appform;
using Janus.Windows.GridEX;
using lib.core;
using lib.ui;
using lib.ui.win;
using lib.ui.form;
using lib.ui.appform;
using obmeno.veltevel.oapi;
using obmeno.veltevel.oapi.order;
using obmeno.veltevel.ocg;
using obmeno.veltevel.ams;
using mts.app;
using obmeno.common;
using mts.core;
using obmeno.ui.veltevel.ocg;
using obmeno.order;
using lib.ui.win.user;
using lib.client;
using mts.core.veltevel;
using obmeno.ui.admin;
using mts.core.win;

namespace obmeno.ui.veltevel.ocg
{
	public class ViewOCGManualTradeAdv : ViewOCGManualTrade 
	{
		public ViewOCGManualTradeAdv()
		{}
	}
}
