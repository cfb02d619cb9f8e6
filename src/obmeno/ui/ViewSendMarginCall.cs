/*
 * A margin-call sending form whose constructor takes a ViewClientPositionBase parent, then builds
 * the designer controls and runs init.
 */
using System.Windows.Forms;

using lib.util;
using lib.core;
using lib.common;
using lib.events;
using lib.ui;
using lib.ui.form;

using obmeno.common;

namespace obmeno.ui
{
    public partial class ViewSendMarginCall : lib.ui.form.UIFunctionFormView
    {

        public ViewSendMarginCall(ViewClientPositionBase l_parent)
        {
            InitializeComponent();
            init();
        }
    }
}
