/*
 * Client-position view that adds only designer setup to ViewClientPositionBase. The constructor
 * runs InitializeComponent, which sets font-based scaling and subscribes
 * ViewClientPositionP_VisibleChanged to the form's VisibleChanged event. Dispose releases the
 * designer container and then defers to the base class.
 */
using System;
using System.Windows.Forms;
using lib.config.dc;
using lib.security;
using lib.ui.control;
using lib.ui.dialog;
using lib.ui.util;
using lib.ui.form;
using lib.util;
using obmeno.common;
using obmeno.common.util;
using Janus.Windows.GridEX;
using lib.common.dto;
using obmeno.common.statistic;
using lib.exception;
using lib.ui.events;
using obmeno.common.export;
using obmeno.common.dto;
using lib.client;
using System.Drawing;
using lib.ui.appform;
using obmeno.common.skin;
using obmeno.common.dde;
using obmeno.common.constant;
using lib.ui;

using lib.mq;
using lib.mq.factory;
using lib.mq.endpoint;
using lib.util.json;



namespace obmeno.ui
{
  public class ViewClientPositionAuto : ViewClientPositionBase 
  {
    #region Constructor

    public ViewClientPositionAuto()
    {
      InitializeComponent();
    }

    #endregion
    #region windows form designer
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // A false disposing flag means the call came from a finalizer, where managed objects must
      // not be touched, so the container is released only on an explicit dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// SuspendLayout and ResumeLayout(false) bracket the property changes so layout is not
    /// recomputed after each one.
    /// </summary>
    private void InitializeComponent()
    {
            this.SuspendLayout();
            // 
            // ViewClientPositionAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ViewClientPositionAuto";
            this.VisibleChanged += new System.EventHandler(this.ViewClientPositionP_VisibleChanged);

            this.ResumeLayout(false);

    }

    #endregion
  }
}
