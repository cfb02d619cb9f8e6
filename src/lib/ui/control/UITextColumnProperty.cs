using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace lib.ui.control
{
	/// <summary>A text column of a grid, showing the data column ColumnName under Caption; EditType NoEdit makes it read-only.</summary>
	public class UITextColumnProperty : DataGridViewTextBoxColumn
	{
		private EditType m_editType = EditType.Default;
		private UIFormatStyle m_formatStyle;

		public string ColumnName
		{
			get { return DataPropertyName; }
			set { DataPropertyName = value; }
		}

		public string Caption
		{
			get { return HeaderText; }
			set { HeaderText = value; }
		}

		public EditType EditType
		{
			get { return m_editType; }
			set
			{
				m_editType = value;
				ReadOnly = value == EditType.NoEdit;
			}
		}

		/// <summary>The cells' format; set, its alignment (Near, Center, Far) aligns them.</summary>
		public UIFormatStyle formatStyle
		{
			get { return m_formatStyle; }
			set
			{
				m_formatStyle = value;
			}
		}

		/// <summary>Aligns the cells as the format style says, when it is shown.</summary>
		protected override void OnDataGridViewChanged()
		{
			base.OnDataGridViewChanged();
			if (m_formatStyle != null)
			{
				DefaultCellStyle.Alignment = m_formatStyle.Alignment == TextAlignment.Far ? DataGridViewContentAlignment.MiddleRight
					: m_formatStyle.Alignment == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
			}
		}
	}
}
