using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using obmeno.ui.chart.DataProvider;

namespace obmeno.ui.chart
{
	/// <summary>
	/// The technical analysis window: a product's chart with its indicator formulas, drawn by
	/// stockchart_renderer, and a property sheet of the window's chart settings beside it.
	/// </summary>
	public class frm_TechAnalysis : Form
	{
		#region Fields
		public StockChartRenderer stockchart_renderer;
		private Panel m_chart = new Panel();
		private PropertyGrid m_properties = new PropertyGrid();
		#endregion

		public frm_TechAnalysis(IDataProvider a_data, FormulaBase[] a_formulas)
		{
			Text = "Technical Analysis";
			Size = new Size(800, 500);
			m_chart.Dock = DockStyle.Fill;
			m_chart.BackColor = Color.White;
			m_properties.Dock = DockStyle.Right;
			m_properties.Width = 240;
			m_properties.SelectedObject = this;
			Controls.Add(m_chart);
			Controls.Add(m_properties);
			stockchart_renderer = new StockChartRenderer(m_chart, a_data, a_formulas);
			stockchart_renderer.InitChart();
		}

		/// <summary>
		/// Edits a_value, an array of a_type, in the array editor; gives the edited array (a_value
		/// itself when the provider offers no editor service).
		/// </summary>
		public object GetEditValue(IServiceProvider a_provider, Type a_type, object a_value)
		{
			return new ArrayEditor(a_type).EditValue(a_provider, a_value);
		}
	}
}
