using System;
using System.Drawing;
using System.Windows.Forms;

namespace obmeno.ui
{
	/// <summary>
	/// The dialog of the price quote summaries that renames their pages and colours them: one line a
	/// page, its heading in a text box and its colour on a button that opens the colour chooser.
	/// </summary>
	public class ViewPriceQuoteSummaryEditHeading : Form
	{
		private readonly TableLayoutPanel m_table = new TableLayoutPanel();
		private TextBox[] m_headings = new TextBox[0];
		private Button[] m_colors = new Button[0];

		public ViewPriceQuoteSummaryEditHeading()
		{
			this.Text = "Edit Heading";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(300, 60);
			m_table.Dock = DockStyle.Fill;
			m_table.ColumnCount = 2;
			m_table.AutoScroll = true;
			FlowLayoutPanel l_buttons = new FlowLayoutPanel();
			l_buttons.Dock = DockStyle.Bottom;
			l_buttons.FlowDirection = FlowDirection.RightToLeft;
			l_buttons.Height = 32;
			Button l_cancel = new Button();
			l_cancel.Text = "Cancel";
			l_cancel.DialogResult = DialogResult.Cancel;
			Button l_ok = new Button();
			l_ok.Text = "OK";
			l_ok.DialogResult = DialogResult.OK;
			l_buttons.Controls.Add(l_cancel);
			l_buttons.Controls.Add(l_ok);
			this.AcceptButton = l_ok;
			this.CancelButton = l_cancel;
			this.Controls.Add(m_table);
			this.Controls.Add(l_buttons);
		}

		/// <summary>Edits the pages' headings and colours; with OK they (and the pages' controls) take the new ones.</summary>
		public static void showDialog(IWin32Window a_owner, TabControl a_pages)
		{
			using (ViewPriceQuoteSummaryEditHeading l_form = new ViewPriceQuoteSummaryEditHeading())
			{
				string[] l_headings = new string[a_pages.TabPages.Count];
				Color[] l_colors = new Color[a_pages.TabPages.Count];
				for (int i = 0; i < l_headings.Length; i++)
				{
					l_headings[i] = a_pages.TabPages[i].Text;
					l_colors[i] = a_pages.TabPages[i].BackColor;
				}
				l_form.setHeadings(l_headings);
				l_form.setColors(l_colors);
				if (l_form.ShowDialog(a_owner) == DialogResult.OK)
				{
					l_headings = l_form.getHeadings();
					l_colors = l_form.getColors();
					for (int i = 0; i < l_headings.Length; i++)
					{
						a_pages.TabPages[i].Text = l_headings[i];
						a_pages.TabPages[i].BackColor = l_colors[i];
						foreach (Control l_child in a_pages.TabPages[i].Controls)
						{
							l_child.BackColor = l_colors[i];
						}
					}
				}
			}
		}

		public void setHeadings(string[] a_headings)
		{
			m_table.Controls.Clear();
			m_table.RowCount = a_headings.Length;
			m_headings = new TextBox[a_headings.Length];
			Button[] l_colors = new Button[a_headings.Length];
			for (int i = 0; i < a_headings.Length; i++)
			{
				m_headings[i] = new TextBox();
				m_headings[i].Text = a_headings[i];
				m_headings[i].Width = 200;
				l_colors[i] = new Button();
				l_colors[i].Width = 60;
				l_colors[i].BackColor = i < m_colors.Length ? m_colors[i].BackColor : SystemColors.Control;
				l_colors[i].Click += color_Click;
				m_table.Controls.Add(m_headings[i], 0, i);
				m_table.Controls.Add(l_colors[i], 1, i);
			}
			m_colors = l_colors;
			this.ClientSize = new Size(300, Math.Min(400, 40 + a_headings.Length * 30));
		}

		public string[] getHeadings()
		{
			string[] l_headings = new string[m_headings.Length];
			for (int i = 0; i < l_headings.Length; i++)
			{
				l_headings[i] = m_headings[i].Text;
			}
			return l_headings;
		}

		public void setColors(Color[] a_colors)
		{
			for (int i = 0; i < a_colors.Length && i < m_colors.Length; i++)
			{
				m_colors[i].BackColor = a_colors[i];
			}
		}

		public Color[] getColors()
		{
			Color[] l_colors = new Color[m_colors.Length];
			for (int i = 0; i < l_colors.Length; i++)
			{
				l_colors[i] = m_colors[i].BackColor;
			}
			return l_colors;
		}

		private void color_Click(object sender, EventArgs e)
		{
			Button l_button = (Button)sender;
			using (ColorDialog l_dialog = new ColorDialog())
			{
				l_dialog.Color = l_button.BackColor;
				if (l_dialog.ShowDialog(this) == DialogResult.OK)
				{
					l_button.BackColor = l_dialog.Color;
				}
			}
		}
	}
}
