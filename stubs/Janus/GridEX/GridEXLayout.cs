// Stand-in for the Janus GridEX control, written for this project: a grid layout. LayoutString
// holds the designer's <GridEXLayoutData> XML; the layout reads its root table (columns with key,
// caption, data member, position, width, visibility, alignment, format string, edit type,
// aggregate, cell style) and column sets (key, caption), its format styles and the grid settings it carries.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Janus.Windows.GridEX
{
	public class GridEXLayout : ISupportInitialize
	{
		#region fields
		private string m_layoutString;
		private GridEXFormatStyle m_columnFilterRowButtonsFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle m_deletedRecordsFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle m_invalidValueFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle m_totalRowFormatStyle = new GridEXFormatStyle();
		#endregion

		#region properties
		public string LayoutString
		{
			get { return m_layoutString; }
			set { m_layoutString = value; }
		}

		public string Key { get; set; }
		public bool IsCurrentLayout { get; set; }
		public string DataMember { get; set; }
		public object DataSource { get; set; }
		public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
		public string GroupByBoxInfoText { get; set; }
		public string GroupByBoxInfoTextFormatString { get; set; }

		public GridEXFormatStyle ColumnFilterRowButtonsFormatStyle
		{
			get { return m_columnFilterRowButtonsFormatStyle; }
		}

		public GridEXFormatStyle DeletedRecordsFormatStyle
		{
			get { return m_deletedRecordsFormatStyle; }
		}

		public GridEXFormatStyle InvalidValueFormatStyle
		{
			get { return m_invalidValueFormatStyle; }
		}

		public GridEXFormatStyle TotalRowFormatStyle
		{
			get { return m_totalRowFormatStyle; }
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
		#endregion

		#region reader
		/// <summary>Applies the layout to the grid: root table, format styles and grid settings.</summary>
		internal void applyTo(GridEX a_grid)
		{
			XmlElement l_root = parse();
			if (l_root == null)
			{
				return;
			}
			GridEXFormatStyleCollection l_styles = new GridEXFormatStyleCollection();
			XmlElement l_stylesNode = l_root["FormatStyles"];
			if (l_stylesNode != null)
			{
				foreach (XmlNode l_node in l_stylesNode.ChildNodes)
				{
					XmlElement l_styleNode = l_node as XmlElement;
					if (l_styleNode != null)
					{
						l_styles.Add(readStyle(l_styleNode));
					}
				}
				a_grid.FormatStyles.Clear();
				a_grid.FormatStyles.AddRange(l_styles);
			}
			XmlElement l_tableNode = l_root["RootTable"];
			if (l_tableNode != null)
			{
				a_grid.RootTable = readTable(l_tableNode, l_styles);
			}
			string l_text;
			if ((l_text = text(l_root, "AllowEdit")) != null)
			{
				a_grid.AllowEdit = toBool(l_text) ? InheritableBoolean.True : InheritableBoolean.False;
			}
			if ((l_text = text(l_root, "GroupByBoxVisible")) != null)
			{
				a_grid.GroupByBoxVisible = toBool(l_text);
			}
			if ((l_text = text(l_root, "HideSelection")) != null)
			{
				a_grid.HideSelection = toEnum(l_text, HideSelection.Highlight);
			}
		}

		private XmlElement parse()
		{
			if (string.IsNullOrEmpty(m_layoutString))
			{
				return null;
			}
			XmlDocument l_doc = new XmlDocument();
			l_doc.LoadXml(m_layoutString);
			return l_doc.DocumentElement;
		}

		private static GridEXTable readTable(XmlElement a_node, GridEXFormatStyleCollection a_styles)
		{
			GridEXTable l_table = new GridEXTable();
			l_table.Key = text(a_node, "Key");
			l_table.Caption = text(a_node, "Caption");
			l_table.DataMember = text(a_node, "DataMember");
			string l_height = text(a_node, "RowHeight");
			if (l_height != null)
			{
				l_table.RowHeight = toInt(l_height, 0);
			}
			XmlElement l_columns = a_node["Columns"];
			if (l_columns != null)
			{
				foreach (XmlNode l_node in l_columns.ChildNodes)
				{
					XmlElement l_colNode = l_node as XmlElement;
					if (l_colNode != null)
					{
						l_table.Columns.Add(readColumn(l_colNode, a_styles));
					}
				}
			}
			XmlElement l_sets = a_node["ColumnSets"];
			if (l_sets != null)
			{
				foreach (XmlNode l_node in l_sets.ChildNodes)
				{
					XmlElement l_setNode = l_node as XmlElement;
					if (l_setNode != null)
					{
						GridEXColumnSet l_set = l_table.ColumnSets.Add();
						l_set.Key = text(l_setNode, "Key") ?? l_setNode.GetAttribute("ID");
						l_set.Caption = text(l_setNode, "Caption");
					}
				}
			}
			return l_table;
		}

		private static GridEXColumn readColumn(XmlElement a_node, GridEXFormatStyleCollection a_styles)
		{
			string l_key = text(a_node, "Key") ?? a_node.GetAttribute("ID");
			GridEXColumn l_col = new GridEXColumn(l_key);
			string l_text;
			if ((l_text = text(a_node, "Caption")) != null)
			{
				l_col.Caption = l_text;
			}
			if ((l_text = text(a_node, "Bound")) != null)
			{
				l_col.Bound = toBool(l_text);
			}
			l_col.DataMember = text(a_node, "DataMember");
			if ((l_text = text(a_node, "Position")) != null)
			{
				l_col.Position = toInt(l_text, -1);
			}
			if ((l_text = text(a_node, "Width")) != null)
			{
				l_col.Width = toInt(l_text, l_col.Width);
			}
			if ((l_text = text(a_node, "Visible")) != null)
			{
				l_col.Visible = toBool(l_text);
			}
			if ((l_text = text(a_node, "TextAlignment")) != null)
			{
				l_col.TextAlignment = toEnum(l_text, TextAlignment.Empty);
			}
			l_col.FormatString = text(a_node, "FormatString");
			if ((l_text = text(a_node, "EditType")) != null)
			{
				l_col.EditType = toEnum(l_text, EditType.Default);
			}
			if ((l_text = text(a_node, "AggregateFunction")) != null)
			{
				l_col.AggregateFunction = toEnum(l_text, AggregateFunction.None);
			}
			if ((l_text = text(a_node, "AllowEdit")) != null)
			{
				l_col.AllowEdit = toBool(l_text) ? InheritableBoolean.True : InheritableBoolean.False;
			}
			if ((l_text = text(a_node, "CellStyleIndex")) != null)
			{
				int l_index = toInt(l_text, -1);
				if (l_index >= 0 && l_index < a_styles.Count)
				{
					l_col.CellStyle = a_styles[l_index];
				}
			}
			return l_col;
		}

		private static GridEXFormatStyle readStyle(XmlElement a_node)
		{
			GridEXFormatStyle l_style = new GridEXFormatStyle(text(a_node, "Key") ?? a_node.GetAttribute("ID"));
			string l_text;
			if ((l_text = text(a_node, "BackColor")) != null)
			{
				l_style.BackColor = toColor(l_text);
			}
			if ((l_text = text(a_node, "ForeColor")) != null)
			{
				l_style.ForeColor = toColor(l_text);
			}
			if ((l_text = text(a_node, "TextAlignment")) != null)
			{
				l_style.TextAlignment = toEnum(l_text, TextAlignment.Empty);
			}
			if ((l_text = text(a_node, "FontBold")) != null)
			{
				l_style.FontBold = toEnum(l_text, TriState.Empty);
			}
			l_style.FormatString = text(a_node, "FormatString");
			return l_style;
		}

		private static string text(XmlElement a_node, string a_name)
		{
			XmlElement l_child = a_node[a_name];
			return l_child == null ? null : l_child.InnerText;
		}

		private static bool toBool(string a_text)
		{
			return string.Equals(a_text.Trim(), "True", StringComparison.OrdinalIgnoreCase);
		}

		private static int toInt(string a_text, int a_default)
		{
			int l_value;
			return int.TryParse(a_text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_value) ? l_value : a_default;
		}

		private static T toEnum<T>(string a_text, T a_default) where T : struct
		{
			T l_value;
			return Enum.TryParse(a_text.Trim(), true, out l_value) ? l_value : a_default;
		}

		private static Color toColor(string a_text)
		{
			object l_color = new ColorConverter().ConvertFromInvariantString(a_text.Trim());
			return l_color == null ? Color.Empty : (Color)l_color;
		}
		#endregion
	}
}
