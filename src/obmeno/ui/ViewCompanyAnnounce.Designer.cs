using System.Windows.Forms;
using lib.ui.appform;
using obmeno.info;
using lib.info;
using lib.client;
using System.Web;
using System.Drawing;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using AxSTOCKCHARTXLib;


namespace obmeno.ui
{
	public partial class ViewCompanyAnnounce : UIViewBrowser
	{
		    [System.Diagnostics.DebuggerNonUserCode()]
		    protected override void Dispose(bool disposing)
		    {
			    if ((disposing && components != null)) {
				    components.Dispose();
			    }
			    base.Dispose(disposing);
		    }
		
		    private System.ComponentModel.IContainer components;
		
		    [System.Diagnostics.DebuggerStepThrough()]
		    private void InitializeComponent()
		    {
			    this.SuspendLayout();
			    //
			    //ViewCompanyAnnounce
			    //
			    base.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			    base.Name = "ViewCompanyAnnounce";
			    base.Size = new System.Drawing.Size(400, 300);
			    this.Click += new System.EventHandler(this.ViewCompanyAnnounce_Click);
			    this.VisibleChanged += new System.EventHandler(this.ViewCompanyAnnounce_VisibleChanged);
			    this.ResumeLayout(false);
		    }
	}
}
