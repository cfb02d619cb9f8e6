using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.util;

namespace obmeno.control
{
	/// <summary>
	/// The intraday chart of one product: the day's trades as a price line over volume bars, from
	/// the day's history (initChartData) and then each quote as it comes (addData). Its menu
	/// (chartMenu) turns the volume bars on and off; the screens merge it into their own.
	/// </summary>
	public class DayChart : UserControl
	{
		#region Fields
		private readonly List<DateTime> m_times = new List<DateTime>();
		private readonly List<double> m_prices = new List<double>();
		private readonly List<double> m_volumes = new List<double>();
		private string m_title = "";
		private bool m_showVolume = true;
		private DateTime m_dayStartTime = DateTime.Today;
		public ContextMenu chartMenu;
		#endregion

		public DayChart()
		{
			this.DoubleBuffered = true;
			this.BackColor = Color.Black;
			this.ForeColor = Color.White;
			chartMenu = new ContextMenu();
			MenuItem l_volume = new MenuItem("Volume");
			l_volume.Checked = true;
			l_volume.Click += delegate(object a_sender, EventArgs a_e)
			{
				m_showVolume = !m_showVolume;
				l_volume.Checked = m_showVolume;
				Invalidate();
			};
			chartMenu.MenuItems.Add(l_volume);
		}

		/// <summary>Start of the trading day shown: today, from midnight.</summary>
		public DateTime dayStartTime
		{
			get { return m_dayStartTime; }
		}

		/// <summary>Clears the chart for the product; its day starts today.</summary>
		public void initChart(string a_exchange, string a_product_code)
		{
			lock (m_times)
			{
				m_times.Clear();
				m_prices.Clear();
				m_volumes.Clear();
			}
			m_title = a_exchange + " " + a_product_code;
			m_dayStartTime = DateTime.Today;
			Invalidate();
		}

		/// <summary>Loads the day's history: rows of quote_time, price and volume, oldest first.</summary>
		public void initChartData(DataTable a_data)
		{
			if (a_data != null)
			{
				foreach (DataRow l_row in a_data.Rows)
				{
					add(Library.toDateTime(l_row["quote_time"]), Library.toDouble(l_row["price"]), a_data.Columns.Contains("volume") ? Library.toDouble(l_row["volume"]) : 0);
				}
			}
			Invalidate();
		}

		/// <summary>Adds a trade (time, price, volume) and redraws.</summary>
		public void addData(DateTime a_time, double a_price, double a_volume)
		{
			add(a_time, a_price, a_volume);
			Invalidate();
		}

		private void add(DateTime a_time, double a_price, double a_volume)
		{
			if (a_time < m_dayStartTime)
			{
				return;
			}
			lock (m_times)
			{
				m_times.Add(a_time);
				m_prices.Add(a_price);
				m_volumes.Add(a_volume);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics l_g = e.Graphics;
			l_g.DrawString(m_title, this.Font, Brushes.Gray, 2, 2);
			lock (m_times)
			{
				if (m_times.Count == 0)
				{
					return;
				}
				Rectangle l_area = new Rectangle(40, 18, Math.Max(1, Width - 44), Math.Max(1, Height - 22));
				int l_volumeHeight = m_showVolume ? l_area.Height / 4 : 0;
				int l_priceHeight = Math.Max(1, l_area.Height - l_volumeHeight);
				double l_low = double.MaxValue, l_high = double.MinValue, l_maxVolume = 0;
				for (int i = 0; i < m_prices.Count; i++)
				{
					l_low = Math.Min(l_low, m_prices[i]);
					l_high = Math.Max(l_high, m_prices[i]);
					l_maxVolume = Math.Max(l_maxVolume, m_volumes[i]);
				}
				if (l_high <= l_low)
				{
					l_high = l_low + 1;
				}
				double l_from = m_times[0].Ticks, l_span = Math.Max(1, m_times[m_times.Count - 1].Ticks - l_from);
				PointF[] l_points = new PointF[m_prices.Count];
				for (int i = 0; i < m_prices.Count; i++)
				{
					float l_x = l_area.Left + (float)((m_times[i].Ticks - l_from) / l_span * (l_area.Width - 1));
					float l_y = l_area.Top + (float)((l_high - m_prices[i]) / (l_high - l_low) * (l_priceHeight - 1));
					l_points[i] = new PointF(l_x, l_y);
					if (l_volumeHeight > 0 && l_maxVolume > 0)
					{
						float l_bar = (float)(m_volumes[i] / l_maxVolume * l_volumeHeight);
						l_g.DrawLine(Pens.SteelBlue, l_x, l_area.Bottom, l_x, l_area.Bottom - l_bar);
					}
				}
				if (l_points.Length > 1)
				{
					l_g.DrawLines(Pens.Yellow, l_points);
				}
				l_g.DrawString(l_high.ToString("0.###"), this.Font, Brushes.White, 0, l_area.Top);
				l_g.DrawString(l_low.ToString("0.###"), this.Font, Brushes.White, 0, l_area.Top + l_priceHeight - this.Font.Height);
			}
		}
	}
}
