using System.Windows.Forms;
using lib.ui;
using lib.common;
using lib.control;
using lib.ui.appform;


namespace obmeno.ui
{
	public partial class ViewSendEmail : lib.ui.appform.UIViewSendEmail
	{
		public ViewSendEmail()
		{
		}

		private void init()
		{

		}

		/// <summary>
		/// Only the base refresh runs here.
		/// </summary>
		protected override void refreshData()
		{
			base.refreshData();
		}

		/// <summary>
		/// Overridden so that the base class's send step does nothing in this view.
		/// </summary>
		protected override void sendEmail()
		{
			return;	
		}

		/// <summary>
		/// Preview is likewise a no-op here.
		/// </summary>
		protected override void previewEmail()
		{
			return;
		}

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSendEmail));
			this.ApplyAdjustSize = false;
		}

	}
}
