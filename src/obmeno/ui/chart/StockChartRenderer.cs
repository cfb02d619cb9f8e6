using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using obmeno.ui.chart.DataProvider;

namespace obmeno.ui.chart
{
	/// <summary>
	/// Draws a product's closes and the lines of its indicator formulas on a control: the prices in
	/// the upper two thirds, each formula's lines below them on the formula's own scale.
	/// </summary>
	public class StockChartRenderer
	{
		#region Fields
		private Control m_chart;
		private IDataProvider m_data;
		private FormulaBase[] m_formulas;
		/// <summary>The results of the formulas, one FormulaPackage a formula (InitChart).</summary>
		private ArrayList m_packages = new ArrayList();
		/// <summary>The objects the user placed on the chart.</summary>
		private ArrayList m_objects = new ArrayList();
		private static readonly Color[] LINE_COLORS = { Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Teal };
		#endregion

		public StockChartRenderer(Control a_chart, IDataProvider a_data, FormulaBase[] a_formulas)
		{
			m_chart = a_chart;
			m_data = a_data;
			m_formulas = a_formulas;
			m_chart.Paint += new PaintEventHandler(chart_Paint);
		}

		public object[] getObjects()
		{
			return m_objects.ToArray();
		}

		/// <summary>
		/// Runs the formulas on the data again, so changed parameters or data show at the next Paint.
		/// </summary>
		public void InitChart()
		{
			m_packages.Clear();
			if (m_data == null || m_formulas == null)
			{
				return;
			}
			foreach (FormulaBase l_formula in m_formulas)
			{
				FormulaPackage l_package = l_formula.Run(m_data);
				if (l_package != null)
				{
					m_packages.Add(l_package);
				}
			}
		}

		public void Paint()
		{
			m_chart.Invalidate();
		}

		#region Drawing
		private void chart_Paint(object sender, PaintEventArgs e)
		{
			if (m_data == null || m_data.EndOffset - m_data.StartOffset < 2)
			{
				return;
			}
			int l_height = m_chart.ClientSize.Height;
			Rectangle l_priceArea = new Rectangle(0, 0, m_chart.ClientSize.Width, l_height * 2 / 3);
			Rectangle l_formulaArea = new Rectangle(0, l_priceArea.Bottom, m_chart.ClientSize.Width, l_height - l_priceArea.Height);
			drawLine(e.Graphics, Pens.Black, m_data.CLOSE, l_priceArea);
			e.Graphics.DrawLine(Pens.Gray, 0, l_formulaArea.Top, l_formulaArea.Right, l_formulaArea.Top);
			int l_color = 0;
			foreach (FormulaPackage l_package in m_packages)
			{
				foreach (FormulaData l_line in l_package)
				{
					using (Pen l_pen = new Pen(LINE_COLORS[l_color++ % LINE_COLORS.Length]))
					{
						drawLine(e.Graphics, l_pen, l_line.Data, l_formulaArea);
					}
				}
			}
		}

		/// <summary>
		/// Draws the values of the computed bars scaled to fit the area; NaN values leave a gap.
		/// </summary>
		private void drawLine(Graphics a_graphics, Pen a_pen, double[] a_values, Rectangle a_area)
		{
			int l_start = m_data.StartOffset;
			int l_end = Math.Min(m_data.EndOffset, a_values.Length);
			double l_min = double.MaxValue;
			double l_max = double.MinValue;
			for (int i = l_start; i < l_end; i++)
			{
				if (!double.IsNaN(a_values[i]) && !double.IsInfinity(a_values[i]))
				{
					l_min = Math.Min(l_min, a_values[i]);
					l_max = Math.Max(l_max, a_values[i]);
				}
			}
			if (l_min > l_max)
			{
				return;
			}
			double l_range = l_max > l_min ? l_max - l_min : 1;
			float l_step = (float)(a_area.Width - 1) / Math.Max(1, m_data.EndOffset - l_start - 1);
			PointF? l_last = null;
			for (int i = l_start; i < l_end; i++)
			{
				if (double.IsNaN(a_values[i]) || double.IsInfinity(a_values[i]))
				{
					l_last = null;
					continue;
				}
				PointF l_point = new PointF(a_area.Left + (i - l_start) * l_step,
					(float)(a_area.Bottom - 2 - (a_values[i] - l_min) / l_range * (a_area.Height - 4)));
				if (l_last != null)
				{
					a_graphics.DrawLine(a_pen, l_last.Value, l_point);
				}
				l_last = l_point;
			}
		}
		#endregion
	}
}
