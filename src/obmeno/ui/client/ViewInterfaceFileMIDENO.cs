/*
 * Email interface file view that adds nothing to ViewInterfaceFileEmail.
 */
using obmeno.ui;
using System.Windows.Forms;
using lib.ui;
using lib.util;
using lib.common;
using lib.common.control;
using lib.common.constant;
using lib.data;
using obmeno.common.constant;
using obmeno.order;
using lib.bizlet;
using Janus.Windows.GridEX;
using lib.ui.control;

namespace obmeno.ui.client 
{
	public class ViewInterfaceFileMIDENO : ViewInterfaceFileEmail
	{
		public ViewInterfaceFileMIDENO() : base()
		{
		}
	}
}
