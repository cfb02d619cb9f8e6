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
		/// Sends through the base class's send step.
		/// </summary>
		protected override void sendEmail()
		{
			base.sendEmail();
		}

		/// <summary>
		/// Previews through the base class's preview step.
		/// </summary>
		protected override void previewEmail()
		{
			base.previewEmail();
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
