using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A picture box whose image is named from the image resources; images that are not shipped
	/// leave it blank.
	/// </summary>
	public class UIPictureBox : PictureBox
	{
		public UIPictureBox()
			: base()
		{
		}

		[DefaultValue(null)]
		public string imageName { get; set; }

		[DefaultValue(typeof(Size), "0, 0")]
		public Size imageSize { get; set; }

		public void BeginInit()
		{
			((ISupportInitialize)this).BeginInit();
		}

		public void EndInit()
		{
			((ISupportInitialize)this).EndInit();
		}
	}
}
