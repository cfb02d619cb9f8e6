// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Editors): the editor that shows a bool cell as a check box.
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Dapfor.Net.Editors
{
	/// <summary>Paints a bool value as a check box.</summary>
	public class CheckBoxEditor : UITypeEditor
	{
		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext a_context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs a_e)
		{
			bool l_checked = a_e.Value is bool && (bool)a_e.Value;
			ControlPaint.DrawCheckBox(a_e.Graphics, a_e.Bounds, l_checked ? ButtonState.Checked : ButtonState.Normal);
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext a_context)
		{
			return UITypeEditorEditStyle.None;
		}
	}
}
