/*
 * After the base interface-file view finishes processing a file, drops the server-side cache for
 * the site of the current security session, so later reads can reflect the imported data.
 */
using System;
using System.ComponentModel;

using lib.data;
using lib.info;
using lib.service;
using lib.util;
using obmeno.cache;
using obmeno.info;

namespace obmeno.ui
{
	public class ViewInterfaceFile : lib.ui.appform.UIViewInterfaceFile
	{
        private System.ComponentModel.Container components = null;

        public ViewInterfaceFile()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
            base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewInterfaceFile
            // 
            this.Name = "ViewInterfaceFile";
            this.AfterFileProcessed += new System.EventHandler(this.ViewInterfaceFile_AfterFileProcessed);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs on AfterFileProcessed; the cache service is fetched on each call rather than held.
        /// </summary>
        private void ViewInterfaceFile_AfterFileProcessed(object sender, EventArgs e)
        {
            ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            cacheService.removeSiteCache(AppInfo.CurrentSecuritySession.site_id);
        }
	}
}
