/*
 * Builds a function form view holding a single button at its top left, whose Click event is wired
 * to btnGenBCANRptData_Click, so pressing it is the screen's only action.
 */
using System;
using System.Windows.Forms;
using lib.ui;
using lib.ui.dialog;
using lib.ui.form;
using lib.ui.control;
using obmeno.common;
using obmeno.common.db;
using obmeno.common.dbproc;
using obmeno.common.dataType;


using System.Web;
using lib.config;
using lib.ui.appform;
using lib.dapfor.base1.tabledef;
using obmeno.common.utils;
using obmeno.common.dataset.relation;
using lib.dapfor.base1.orm;


namespace obmeno.ui
{
   /// <summary>
   /// Admin screen with a single button that generates the client-identifier report data.
   /// </summary>
   public class ViewGenBCANRptData : UIFunctionFormView
   {
      private UIButton btnGenBCANRptData;

      public ViewGenBCANRptData()
      {
         InitializeComponent();
      }

      private void debugOut( object a_msg, params object[] a_param ) {
      }

      /// <summary>
      /// Starts the report data generation when the button is clicked.
      /// </summary>
      private void btnGenBCANRptData_Click(object sender, EventArgs e)
      {
      }

      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
      }

      /// <summary>
      /// Layout is suspended while the button is sized, captioned, wired and added, then resumed
      /// with false so no layout pass is forced. The 224 by 48 view leaves a 12-pixel margin around
      /// the 200 by 24 button.
      /// </summary>
      private void InitializeComponent()
      {
         this.btnGenBCANRptData = new UIButton();
         this.SuspendLayout();
         this.btnGenBCANRptData.Location = new System.Drawing.Point(12, 12);
         this.btnGenBCANRptData.Name = "btnGenBCANRptData";
         this.btnGenBCANRptData.Size = new System.Drawing.Size(200, 24);
         this.btnGenBCANRptData.Text = "Generate BCAN Report Data";
         this.btnGenBCANRptData.Click += new EventHandler(this.btnGenBCANRptData_Click);
         this.Controls.Add(this.btnGenBCANRptData);
         this.Name = "ViewGenBCANRptData";
         this.Size = new System.Drawing.Size(224, 48);
         this.ResumeLayout(false);
      }
   }
}
