/*
 * Internal transfer view that adds nothing to ViewClientAccInternalTransfer.
 */
using System.Windows.Forms;

using obmeno.ui;
using obmeno.ui.client;
using obmeno.ui.control;
using lib.security;
using lib.ui;
using lib.util;
using lib.common;
using lib.data;
using lib.data.filter;
using lib.common.command;
using lib.common.control;
using lib.common.constant;
using lib.common.dialog;
using lib.common.renderer;
using lib.bizlet;
using lib.@event;
using lib.ui.onepiece;
using lib.@event.message;
using lib.ui.control;
using lib.ui.form;
using lib.ui.appform;
using lib.ui.document;

using Janus.Data.Dapfor;

using obmeno.ui.dialog;
using obmeno.order.dataset;
using obmeno.order;
using obmeno.order.core;
using obmeno.order.Accounting;
using obmeno.order.choice;
using obmeno.common.constant;

using Extension;

namespace obmeno.ui.client 
{
	public class ViewClientAccInternalTransferWELREVIA : ViewClientAccInternalTransfer
	{
		/// <summary>
		/// Only chains to the base constructor, and no designer set-up of its own is called.
		/// </summary>
		public ViewClientAccInternalTransferWELREVIA() : base()
		{
		}
	}
}
