/*
 * Declares a function form view built on UIFunctionFormView. It exposes setURL and a public
 * constructor, has private init and InitializeComponent steps, and has click handlers for an agree
 * and a disagree button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.ui.component;
using lib.ui.form;
using lib.client;
using lib.common;
using lib.ui;
using obmeno.common;

namespace obmeno.ui.tortarel
{
  public class ViewIPOAgreement : UIFunctionFormView
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void setURL(string url) 
    { 
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ViewIPOAgreement()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void init()
    {
    }

    #region Windows Form Designer generated code

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
    }

    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnAgree_Click(object sender, EventArgs e)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnDisagree_Click(object sender, EventArgs e)
    {
    }
  }
}
