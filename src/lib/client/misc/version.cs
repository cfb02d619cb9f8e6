using System.ComponentModel;
using System.Windows.Forms;

namespace lib.client.misc
{
	/// <summary>The program version, as a designer component of the views.</summary>
	public class version : Component, ISupportInitialize
	{
		public string productVersion
		{
			get { return Application.ProductVersion; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
