using System.IO;

namespace lib.icons
{
	/// <summary>
	/// The product's source of icon files: the stream of an icon file by name, null when it has none.
	/// </summary>
	public interface IIconLib
	{
		Stream getIconFile(string a_file);
	}
}
