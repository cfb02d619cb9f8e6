/*
 * Declares the VELTEVEL20RENNELIX sell order view with a private IContainer field for holding its
 * components.
 */
using lib.mod;
using lib.ui.customcontrol;
using System.Windows.Forms;
using System.ComponentModel;
using static lib.ui.customcontrol.UI;
using lib.common;
using lib.common.misc;
using static lib.common.misc.MISC;
using lib.class_sys;
using obmeno.control;
using lib.ui;


namespace obmeno.ui
{
    class ViewOrderInputSellVELTEVEL20RENNELIX
    {
        private System.ComponentModel.IContainer components;
    }
}
