using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using lib.util;
using lib.data;
using lib.core;
using lib.ui;
using mts.core;
using mts.core.global;
using obmeno.common;
using obmeno.order;
using mts.core.Setting;
using mts.core.SequenceMotor;
using lib.client.message;				// SendHandler

using bsmart.common;
using System.Security.Cryptography;

namespace obmeno.ui
{
	/// <summary>
	/// Inherits the desk check and form hooks of ViewOrderInputGlobal1 without change.
	/// </summary>
	public class ViewOrderInputGlobal2 : ViewOrderInputGlobal1
	{
		public ViewOrderInputGlobal2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewOrderInputGlobal2
			// 
			this.Name = "ViewOrderInputGlobal2";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Serializable so settings of this type can be stored and read back; it holds no fields.
		/// </summary>
		[Serializable]
		public class OtherSetting
		{
			public OtherSetting()
			{
			}
		}
	}
}
