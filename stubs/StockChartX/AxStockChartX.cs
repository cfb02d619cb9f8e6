// Stand-in written for this project for the StockChartX ActiveX chart (AxSTOCKCHARTXLib.AxStockChartX): a plain
// GDI+ chart. It keeps the panels, series (values by Julian date record), indicator series, lines and static texts
// the screens add, answers their reads, draws them in OnPaint and raises the click, mouse and paint events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
	public class AxStockChartX : Control, ISupportInitialize
	{
		#region model
		private class Series
		{
			public string Name;
			public SeriesType Type;
			public int Panel;
			public Color Color = Color.Lime;
			public bool Visible = true;
			public int Weight = 1;
			public List<double> Values = new List<double>();
			public Indicator? Indicator;
		}

		private class ChartObject
		{
			public ObjectType Type;
			public string Name;
			public int Panel;
			public double Value;
			public string Text;
			public Color Color;
			public int X, Y;
			public double Record1, Value1, Record2, Value2;
			public int Study;
		}

		private readonly object m_lock = new object();
		private readonly List<double> m_dates = new List<double>();
		private readonly List<Series> m_series = new List<Series>();
		private readonly List<ChartObject> m_objects = new List<ChartObject>();
		private readonly List<int> m_panel_y1 = new List<int>();
		private readonly Dictionary<int, double[]> m_y_scale = new Dictionary<int, double[]>();
		private readonly Dictionary<string, double> m_last_tick = new Dictionary<string, double>();
		private int m_first = 0;
		private int m_visible = 0;
		private ChartObject m_drawing;
		private Point m_down;
		private Point m_mouse = new Point(-1, -1);
		private int m_line_count;
		private bool m_panel_added;
		private bool m_painting;
		#endregion

		public AxStockChartX()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			m_panel_y1.Add(0);
		}

		#region properties
		public AxHost.State OcxState { get; set; }
		public int ScalePrecision { get; set; } = 2;
		public Color UpColor { get; set; } = Color.Lime;
		public Color DownColor { get; set; } = Color.Red;
		public Color LineColor { get; set; } = Color.White;
		public Color ChartForeColor { get; set; } = Color.White;
		public Color ChartBackColor { get; set; } = Color.Black;
		public Color HorizontalSeparatorColor { get; set; } = Color.Gray;
		public bool HorizontalSeparators { get; set; }
		public bool CrossHairs { get; set; }
		public bool ThreeDStyle { get; set; }
		public bool DisplayTitles { get; set; }
		public bool DisplayTitleBorder { get; set; }
		public bool RealTimeXLabels { get; set; }
		public bool UserEditing { get; set; }
		public STOCKCHARTXLib.MousePointer MousePointer { get; set; }
		public int WorkspaceLeft => 4;
		private int WorkspaceRight => Width - 60;

		public int RecordCount
		{
			get { lock (m_lock) { return m_dates.Count; } }
		}

		/// <summary>First and last shown records, 1-based as GetValue takes them.</summary>
		public int FirstVisibleRecord
		{
			get { lock (m_lock) { return m_dates.Count == 0 ? 0 : m_first + 1; } }
		}

		public int LastVisibleRecord
		{
			get { lock (m_lock) { return m_dates.Count == 0 ? 0 : Math.Min(m_dates.Count, m_first + visibleCount()); } }
		}

		public ICollection Panels
		{
			get { lock (m_lock) { return m_panel_y1.ToArray(); } }
		}

		/// <summary>The letter the volume axis uses: "M" for millions, "K" for thousands, else empty.</summary>
		public string VolumePostfixLetter
		{
			get
			{
				double l_max;
				lock (m_lock)
				{
					l_max = m_series.Where(s => s.Type == SeriesType.stVolumeChart).SelectMany(s => s.Values).Where(v => !double.IsNaN(v)).DefaultIfEmpty(0).Max();
				}
				return l_max >= 1000000 ? "M" : l_max >= 1000 ? "K" : "";
			}
		}
		#endregion

		#region events
		public event EventHandler Zoom;
		public event EventHandler Scroll;
		public event EventHandler ClickEvent;
		public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
		public event _DStockChartXEvents_ItemLeftClickEventHandler ItemLeftClick;
		public event _DStockChartXEvents_UserDrawingCompleteEventHandler UserDrawingComplete;
		public event _DStockChartXEvents_PaintEventHandler PaintEvent;
		#endregion

		public void BeginInit() { }

		public void EndInit() { }

		#region panels and series
		/// <summary>Adds a panel below the others and returns its number; the first one added is panel 0, the one the empty chart shows.</summary>
		public int AddChartPanel()
		{
			lock (m_lock)
			{
				if (m_panel_added)
				{
					m_panel_y1.Add(-1);
				}
				m_panel_added = true;
				return m_panel_y1.Count - 1;
			}
		}

		public void set_PanelY1(int a_panel, int a_y)
		{
			lock (m_lock)
			{
				if (a_panel >= 0 && a_panel < m_panel_y1.Count)
				{
					m_panel_y1[a_panel] = a_y;
				}
			}
			redraw();
		}

		public void AddSeries(string a_name, SeriesType a_type, int a_panel)
		{
			lock (m_lock)
			{
				if (find(a_name) != null)
				{
					return;
				}
				Series l_series = new Series { Name = a_name, Type = a_type, Panel = a_panel };
				l_series.Values.AddRange(Enumerable.Repeat(double.NaN, m_dates.Count));
				m_series.Add(l_series);
			}
		}

		public void set_SeriesType(string a_name, SeriesType a_type) { change(a_name, s => s.Type = a_type); }
		public void set_SeriesColor(string a_name, int a_ole_color) { change(a_name, s => s.Color = ColorTranslator.FromOle(a_ole_color)); }
		public void set_SeriesVisible(string a_name, bool a_visible) { change(a_name, s => s.Visible = a_visible); }
		public void set_SeriesWeight(string a_name, int a_weight) { change(a_name, s => s.Weight = Math.Max(1, a_weight)); }

		public void RemoveSeries(string a_name)
		{
			lock (m_lock)
			{
				m_series.RemoveAll(s => s.Name == a_name);
			}
			redraw();
		}

		public void RemoveAllSeries()
		{
			lock (m_lock)
			{
				m_series.Clear();
				m_dates.Clear();
				m_panel_y1.RemoveRange(1, m_panel_y1.Count - 1);
				m_panel_added = false;
				m_objects.RemoveAll(o => o.Type != ObjectType.objStaticText);
				m_first = 0;
			}
			redraw();
		}

		public int GetPanelBySeriesName(string a_name)
		{
			lock (m_lock)
			{
				Series l_series = find(a_name);
				return l_series == null ? -1 : l_series.Panel;
			}
		}

		/// <summary>Sets a_value on the record of a_jdate, adding the record (in date order) if it is new.</summary>
		public void AppendValue(string a_name, double a_jdate, double a_value)
		{
			lock (m_lock)
			{
				Series l_series = find(a_name);
				if (l_series == null)
				{
					return;
				}
				int l_index = m_dates.BinarySearch(a_jdate);
				if (l_index < 0)
				{
					l_index = ~l_index;
					bool l_at_end = m_first + visibleCount() >= m_dates.Count;
					m_dates.Insert(l_index, a_jdate);
					foreach (Series l_s in m_series)
					{
						l_s.Values.Insert(l_index, double.NaN);
					}
					if (l_at_end && m_visible > 0 && m_dates.Count > m_visible)
					{
						m_first = m_dates.Count - m_visible;
					}
				}
				l_series.Values[l_index] = a_value;
			}
			redraw();
		}

		/// <summary>Changes the value on the record of a_jdate (adds it when there is none).</summary>
		public void EditValue(string a_name, double a_jdate, double a_value)
		{
			AppendValue(a_name, a_jdate, a_value);
		}

		public double GetValue(string a_name, int a_record)
		{
			lock (m_lock)
			{
				Series l_series = find(a_name);
				return l_series == null || a_record < 1 || a_record > l_series.Values.Count ? 0 : nz(l_series.Values[a_record - 1]);
			}
		}

		public double GetMaxValue(string a_name)
		{
			lock (m_lock)
			{
				return visibleValues(find(a_name)).DefaultIfEmpty(0).Max();
			}
		}

		public double GetMinValue(string a_name)
		{
			lock (m_lock)
			{
				return visibleValues(find(a_name)).DefaultIfEmpty(0).Min();
			}
		}

		public double ToJulianDate(int a_year, int a_month, int a_day, int a_hour, int a_minute, int a_second)
		{
			return new DateTime(a_year, a_month, a_day, a_hour, a_minute, a_second).ToOADate() + 2415018.5;
		}

		public void SetYScale(int a_panel, double a_max, double a_min)
		{
			lock (m_lock)
			{
				m_y_scale[a_panel] = new[] { Math.Min(a_min, a_max), Math.Max(a_min, a_max) };
			}
			redraw();
		}

		public void ShowLastTick(string a_name, double a_value)
		{
			lock (m_lock)
			{
				m_last_tick[a_name] = a_value;
			}
			redraw();
		}
		#endregion

		#region indicators
		public void AddIndicatorSeries(Indicator a_type, string a_name, int a_panel, bool a_user_params)
		{
			lock (m_lock)
			{
				if (find(a_name) != null)
				{
					return;
				}
				m_series.Add(new Series { Name = a_name, Type = SeriesType.stLineChart, Panel = a_panel, Indicator = a_type, Color = Color.Yellow });
				calculate();
			}
			redraw();
		}

		public int GetIndicatorCountByType(Indicator a_type)
		{
			lock (m_lock)
			{
				return m_series.Count(s => s.Indicator == a_type);
			}
		}

		public void RecalculateIndicators()
		{
			lock (m_lock)
			{
				calculate();
			}
			redraw();
		}

		/// <summary>Computes each indicator series from the first ".close" series (".high"/".low" beside it), period 14.</summary>
		private void calculate()
		{
			Series l_close = m_series.FirstOrDefault(s => s.Indicator == null && s.Name.EndsWith(".close")) ?? m_series.FirstOrDefault(s => s.Indicator == null);
			if (l_close == null)
			{
				return;
			}
			string l_prefix = l_close.Name.EndsWith(".close") ? l_close.Name.Substring(0, l_close.Name.Length - 6) : l_close.Name;
			double[] l_c = l_close.Values.ToArray();
			double[] l_h = (find(l_prefix + ".high") ?? l_close).Values.ToArray();
			double[] l_l = (find(l_prefix + ".low") ?? l_close).Values.ToArray();
			const int N = 14;
			foreach (Series l_ind in m_series.Where(s => s.Indicator != null))
			{
				double[] l_out;
				switch (l_ind.Indicator.Value)
				{
					case Indicator.orMAExponential: l_out = ema(l_c, N); break;
					case Indicator.orMAWeighted: l_out = wma(l_c, N); break;
					case Indicator.orMATriangular: l_out = sma(sma(l_c, N / 2 + 1), N / 2 + 1); break;
					case Indicator.orBBBands: l_out = sma(l_c, 20); break;
					case Indicator.orRSI: l_out = rsi(l_c, N); break;
					case Indicator.orWilliamsR: l_out = williams(l_c, l_h, l_l, N); break;
					case Indicator.orMACD:
						double[] l_fast = ema(l_c, 12), l_slow = ema(l_c, 26);
						l_out = l_fast.Select((v, i) => v - l_slow[i]).ToArray();
						break;
					case Indicator.orPriceROC: l_out = l_c.Select((v, i) => i < N || l_c[i - N] == 0 ? double.NaN : (v - l_c[i - N]) / l_c[i - N] * 100).ToArray(); break;
					case Indicator.orPSARPointsAndFigure: l_out = psar(l_h, l_l); break;
					default: l_out = sma(l_c, N); break;
				}
				l_ind.Values = l_out.ToList();
			}
		}

		private static double[] sma(double[] a_v, int a_n)
		{
			return a_v.Select((v, i) => i < a_n - 1 ? double.NaN : a_v.Skip(i - a_n + 1).Take(a_n).Average()).ToArray();
		}

		private static double[] wma(double[] a_v, int a_n)
		{
			double l_div = a_n * (a_n + 1) / 2.0;
			return a_v.Select((v, i) => i < a_n - 1 ? double.NaN : Enumerable.Range(0, a_n).Sum(k => a_v[i - a_n + 1 + k] * (k + 1)) / l_div).ToArray();
		}

		private static double[] ema(double[] a_v, int a_n)
		{
			double[] l_out = new double[a_v.Length];
			double l_k = 2.0 / (a_n + 1), l_prev = double.NaN;
			for (int i = 0; i < a_v.Length; i++)
			{
				l_prev = double.IsNaN(l_prev) ? a_v[i] : (double.IsNaN(a_v[i]) ? l_prev : a_v[i] * l_k + l_prev * (1 - l_k));
				l_out[i] = l_prev;
			}
			return l_out;
		}

		private static double[] rsi(double[] a_v, int a_n)
		{
			double[] l_out = new double[a_v.Length];
			for (int i = 0; i < a_v.Length; i++)
			{
				if (i < a_n)
				{
					l_out[i] = double.NaN;
					continue;
				}
				double l_up = 0, l_down = 0;
				for (int k = i - a_n + 1; k <= i; k++)
				{
					double l_d = a_v[k] - a_v[k - 1];
					if (l_d > 0) l_up += l_d; else if (l_d < 0) l_down -= l_d;
				}
				l_out[i] = l_up + l_down == 0 ? 50 : 100 * l_up / (l_up + l_down);
			}
			return l_out;
		}

		private static double[] williams(double[] a_c, double[] a_h, double[] a_l, int a_n)
		{
			return a_c.Select((v, i) =>
			{
				if (i < a_n - 1) return double.NaN;
				double l_hi = a_h.Skip(i - a_n + 1).Take(a_n).Max(), l_lo = a_l.Skip(i - a_n + 1).Take(a_n).Min();
				return l_hi == l_lo ? 0 : -100 * (l_hi - v) / (l_hi - l_lo);
			}).ToArray();
		}

		private static double[] psar(double[] a_h, double[] a_l)
		{
			double[] l_out = new double[a_h.Length];
			if (a_h.Length == 0) return l_out;
			bool l_long = true;
			double l_af = 0.02, l_ep = a_h[0], l_sar = a_l[0];
			l_out[0] = double.NaN;
			for (int i = 1; i < a_h.Length; i++)
			{
				l_sar += l_af * (l_ep - l_sar);
				if (l_long ? a_l[i] < l_sar : a_h[i] > l_sar)
				{
					l_long = !l_long;
					l_sar = l_ep;
					l_ep = l_long ? a_h[i] : a_l[i];
					l_af = 0.02;
				}
				else if (l_long ? a_h[i] > l_ep : a_l[i] < l_ep)
				{
					l_ep = l_long ? a_h[i] : a_l[i];
					l_af = Math.Min(0.2, l_af + 0.02);
				}
				l_out[i] = l_sar;
			}
			return l_out;
		}
		#endregion

		#region objects
		public void AddHorizontalLine(int a_panel, double a_value)
		{
			lock (m_lock)
			{
				m_objects.Add(new ChartObject { Type = ObjectType.objHorizontalLine, Name = "hline" + (++m_line_count), Panel = a_panel, Value = a_value, Color = LineColor });
			}
			redraw();
		}

		public void AddStaticText(int a_panel, string a_text, string a_name, uint a_ole_color, bool a_selectable, int a_x, int a_y)
		{
			lock (m_lock)
			{
				m_objects.RemoveAll(o => o.Type == ObjectType.objStaticText && o.Name == a_name);
				m_objects.Add(new ChartObject { Type = ObjectType.objStaticText, Name = a_name, Panel = a_panel, Text = a_text, Color = ColorTranslator.FromOle((int)a_ole_color), X = a_x, Y = a_y });
			}
			redraw();
		}

		/// <summary>Lets the user draw a trend line: press on the first point, release on the second.</summary>
		public void AddUserTrendLine(string a_name)
		{
			startDrawing(new ChartObject { Type = ObjectType.objUserTrendLine, Name = a_name, Color = LineColor });
		}

		public void DrawLineStudy(StudyType a_type, string a_name)
		{
			startDrawing(new ChartObject { Type = a_type == StudyType.orGannFan ? ObjectType.objGannFan : ObjectType.objTrendLine, Name = a_name, Color = LineColor, Study = (int)a_type });
		}

		public void RemoveObject(ObjectType a_type, string a_name)
		{
			lock (m_lock)
			{
				m_objects.RemoveAll(o => o.Type == a_type && o.Name == a_name);
				if (a_type == ObjectType.objIndicatorSeries)
				{
					m_series.RemoveAll(s => s.Indicator != null && s.Name == a_name);
				}
			}
			redraw();
		}

		private void startDrawing(ChartObject a_object)
		{
			m_drawing = a_object;
			UserEditing = true;
			Cursor = Cursors.Cross;
		}
		#endregion

		#region zoom and scroll
		private int visibleCount()
		{
			return m_visible <= 0 ? m_dates.Count : Math.Min(m_visible, m_dates.Count);
		}

		public void ZoomIn(int a_records)
		{
			lock (m_lock)
			{
				int l_count = visibleCount();
				m_visible = Math.Max(5, l_count - a_records);
				m_first = Math.Max(0, Math.Min(m_first + (l_count - m_visible), m_dates.Count - m_visible));
			}
			Zoom?.Invoke(this, EventArgs.Empty);
			redraw();
		}

		public void ZoomOut(int a_records)
		{
			lock (m_lock)
			{
				m_visible = Math.Min(m_dates.Count, visibleCount() + a_records);
				m_first = Math.Max(0, Math.Min(m_first - a_records, m_dates.Count - m_visible));
			}
			Zoom?.Invoke(this, EventArgs.Empty);
			redraw();
		}

		/// <summary>Zooms to the records of the next mouse drag.</summary>
		public void ZoomUserDefined()
		{
			startDrawing(new ChartObject { Type = ObjectType.objRectangle, Name = "zoom" });
		}

		public void ResetZoom()
		{
			lock (m_lock)
			{
				m_visible = 0;
				m_first = 0;
			}
			Zoom?.Invoke(this, EventArgs.Empty);
			redraw();
		}

		public void ScrollLeft(int a_records)
		{
			lock (m_lock)
			{
				m_first = Math.Max(0, m_first - a_records);
			}
			Scroll?.Invoke(this, EventArgs.Empty);
			redraw();
		}

		public void ScrollRight(int a_records)
		{
			lock (m_lock)
			{
				m_first = Math.Max(0, Math.Min(m_first + a_records, m_dates.Count - visibleCount()));
			}
			Scroll?.Invoke(this, EventArgs.Empty);
			redraw();
		}
		#endregion

		#region output
		/// <summary>Redraws the chart (the chart's own Update, not Control.Update).</summary>
		public new void Update()
		{
			redraw();
		}

		public void SaveChartBitmap(string a_file)
		{
			using (Bitmap l_bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			{
				DrawToBitmap(l_bitmap, new Rectangle(0, 0, l_bitmap.Width, l_bitmap.Height));
				l_bitmap.Save(a_file, System.Drawing.Imaging.ImageFormat.Bmp);
			}
		}

		public void PrintChart()
		{
			using (Bitmap l_bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			using (PrintDocument l_doc = new PrintDocument())
			using (PrintDialog l_dialog = new PrintDialog { Document = l_doc })
			{
				DrawToBitmap(l_bitmap, new Rectangle(0, 0, l_bitmap.Width, l_bitmap.Height));
				l_doc.PrintPage += (s, e) => e.Graphics.DrawImage(l_bitmap, e.MarginBounds.Location);
				if (l_dialog.ShowDialog() == DialogResult.OK)
				{
					l_doc.Print();
				}
			}
		}

		private void redraw()
		{
			if (InvokeRequired && IsHandleCreated)
			{
				BeginInvoke(new Action(Invalidate));
			}
			else if (!InvokeRequired && !m_painting)
			{
				// what a paint event's handler shows (ShowLastTick) is drawn by that paint, not by another one
				Invalidate();
			}
		}
		#endregion

		#region layout
		private Rectangle panelBounds(int a_panel)
		{
			int l_count = m_panel_y1.Count;
			int[] l_tops = new int[l_count];
			for (int i = 0; i < l_count; i++)
			{
				// panel 0 takes twice the room of the others unless set_PanelY1 placed the panel
				l_tops[i] = m_panel_y1[i] >= 0 && i > 0 ? m_panel_y1[i] : (i == 0 ? 0 : Height * (i + 1) / (l_count + 1));
			}
			int l_top = Math.Max(0, l_tops[a_panel]);
			int l_bottom = a_panel + 1 < l_count ? l_tops[a_panel + 1] : Height - 16;
			return new Rectangle(WorkspaceLeft, l_top, Math.Max(1, WorkspaceRight - WorkspaceLeft), Math.Max(1, l_bottom - l_top));
		}

		private double[] panelRange(int a_panel)
		{
			IEnumerable<double> l_values = m_series.Where(s => s.Panel == a_panel && s.Visible).SelectMany(visibleValues)
				.Concat(m_objects.Where(o => o.Panel == a_panel && o.Type == ObjectType.objHorizontalLine).Select(o => o.Value));
			double l_min = l_values.DefaultIfEmpty(0).Min(), l_max = l_values.DefaultIfEmpty(1).Max();
			double[] l_fixed;
			if (m_y_scale.TryGetValue(a_panel, out l_fixed))
			{
				l_min = Math.Min(l_min, l_fixed[0]);
				l_max = Math.Max(l_max, l_fixed[1]);
			}
			if (m_series.Any(s => s.Panel == a_panel && s.Type == SeriesType.stVolumeChart))
			{
				l_min = Math.Min(0, l_min);
			}
			if (l_max <= l_min)
			{
				l_max = l_min + 1;
			}
			return new[] { l_min, l_max };
		}

		public double GetYValueByPixel(int a_y)
		{
			lock (m_lock)
			{
				int l_panel = panelAt(a_y);
				Rectangle l_r = panelBounds(l_panel);
				double[] l_range = panelRange(l_panel);
				return l_range[1] - (a_y - l_r.Top) * (l_range[1] - l_range[0]) / Math.Max(1, l_r.Height);
			}
		}

		private int panelAt(int a_y)
		{
			for (int i = m_panel_y1.Count - 1; i >= 0; i--)
			{
				if (a_y >= panelBounds(i).Top)
				{
					return i;
				}
			}
			return 0;
		}

		private float xOf(double a_record, Rectangle a_r)
		{
			int l_count = Math.Max(1, visibleCount());
			return a_r.Left + (float)((a_record - m_first + 0.5) * a_r.Width / l_count);
		}

		private double recordAt(int a_x, Rectangle a_r)
		{
			return m_first + (a_x - a_r.Left) * (double)Math.Max(1, visibleCount()) / a_r.Width - 0.5;
		}

		private static float yOf(double a_value, double[] a_range, Rectangle a_r)
		{
			return a_r.Bottom - (float)((a_value - a_range[0]) * a_r.Height / (a_range[1] - a_range[0]));
		}

		private Series find(string a_name)
		{
			return m_series.FirstOrDefault(s => s.Name == a_name);
		}

		private void change(string a_name, Action<Series> a_change)
		{
			lock (m_lock)
			{
				Series l_series = find(a_name);
				if (l_series != null)
				{
					a_change(l_series);
				}
			}
			redraw();
		}

		private IEnumerable<double> visibleValues(Series a_series)
		{
			if (a_series == null)
			{
				return Enumerable.Empty<double>();
			}
			return a_series.Values.Skip(m_first).Take(visibleCount()).Where(v => !double.IsNaN(v)).ToList();
		}

		private static double nz(double a_value)
		{
			return double.IsNaN(a_value) ? 0 : a_value;
		}
		#endregion

		#region painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics l_g = e.Graphics;
			l_g.Clear(ChartBackColor);
			lock (m_lock)
			{
				using (Pen l_frame = new Pen(HorizontalSeparatorColor))
				using (Brush l_fore = new SolidBrush(ChartForeColor))
				{
					for (int p = 0; p < m_panel_y1.Count; p++)
					{
						Rectangle l_r = panelBounds(p);
						double[] l_range = panelRange(p);
						l_g.DrawRectangle(l_frame, l_r);
						string l_format = "F" + Math.Max(0, ScalePrecision);
						for (int k = 0; k <= 4; k++)
						{
							double l_v = l_range[0] + (l_range[1] - l_range[0]) * k / 4;
							float l_y = yOf(l_v, l_range, l_r);
							if (HorizontalSeparators)
							{
								l_g.DrawLine(l_frame, l_r.Left, l_y, l_r.Right, l_y);
							}
							l_g.DrawString(l_v.ToString(l_format), Font, l_fore, l_r.Right + 2, l_y - Font.Height / 2);
						}
						if (DisplayTitles)
						{
							string l_title = string.Join("  ", m_series.Where(s => s.Panel == p && s.Visible).Select(s => s.Name));
							l_g.DrawString(l_title, Font, l_fore, l_r.Left + 2, l_r.Top + 2);
						}
						foreach (Series l_series in m_series.Where(s => s.Panel == p && s.Visible))
						{
							paintSeries(l_g, l_series, l_r, l_range);
						}
						paintObjects(l_g, p, l_r, l_range);
						try
						{
							m_painting = true;
							PaintEvent?.Invoke(this, new _DStockChartXEvents_PaintEvent(p));
						}
						finally
						{
							m_painting = false;
						}
						foreach (Series l_series in m_series.Where(s => s.Panel == p && s.Visible))
						{
							paintLastTick(l_g, l_series, l_r, l_range);
						}
					}
					// the time axis
					Rectangle l_last = panelBounds(m_panel_y1.Count - 1);
					int l_count = visibleCount();
					for (int i = 0; i < l_count; i += Math.Max(1, l_count / 6))
					{
						int l_rec = m_first + i;
						string l_label = DateTime.FromOADate(m_dates[l_rec] - 2415018.5).ToString(RealTimeXLabels ? "HH:mm" : "MM/dd HH:mm");
						l_g.DrawString(l_label, Font, l_fore, xOf(l_rec, l_last) - 15, l_last.Bottom + 1);
					}
				}
			}
			if (CrossHairs && m_mouse.X >= 0)
			{
				using (Pen l_cross = new Pen(ChartForeColor) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
				{
					l_g.DrawLine(l_cross, m_mouse.X, 0, m_mouse.X, Height);
					l_g.DrawLine(l_cross, 0, m_mouse.Y, Width, m_mouse.Y);
				}
			}
			base.OnPaint(e);
		}

		private void paintSeries(Graphics a_g, Series a_series, Rectangle a_r, double[] a_range)
		{
			int l_end = Math.Min(a_series.Values.Count, m_first + visibleCount());
			bool l_ohlc = a_series.Type == SeriesType.stCandleChart || a_series.Type == SeriesType.stStockBarChart;
			if (l_ohlc && !a_series.Name.EndsWith(".close"))
			{
				return;
			}
			string l_prefix = l_ohlc ? a_series.Name.Substring(0, a_series.Name.Length - 6) : null;
			Series l_open = l_ohlc ? find(l_prefix + ".open") : null, l_high = l_ohlc ? find(l_prefix + ".high") : null, l_low = l_ohlc ? find(l_prefix + ".low") : null;
			float l_width = Math.Max(1f, a_r.Width / (float)Math.Max(1, visibleCount()) * 0.6f);
			using (Pen l_pen = new Pen(a_series.Color, a_series.Weight))
			using (Pen l_up = new Pen(UpColor))
			using (Pen l_down = new Pen(DownColor))
			{
				PointF? l_prev = null;
				for (int i = m_first; i < l_end; i++)
				{
					double l_v = a_series.Values[i];
					if (double.IsNaN(l_v))
					{
						continue;
					}
					float l_x = xOf(i, a_r);
					if (a_series.Type == SeriesType.stVolumeChart)
					{
						a_g.DrawLine(l_pen, l_x, yOf(Math.Max(0, a_range[0]), a_range, a_r), l_x, yOf(l_v, a_range, a_r));
					}
					else if (l_ohlc && l_open != null && l_high != null && l_low != null)
					{
						double l_o = nzOr(l_open.Values[i], l_v), l_h = nzOr(l_high.Values[i], l_v), l_l = nzOr(l_low.Values[i], l_v);
						Pen l_p = l_v >= l_o ? l_up : l_down;
						a_g.DrawLine(l_p, l_x, yOf(l_h, a_range, a_r), l_x, yOf(l_l, a_range, a_r));
						if (a_series.Type == SeriesType.stCandleChart)
						{
							float l_top = yOf(Math.Max(l_o, l_v), a_range, a_r), l_bottom = yOf(Math.Min(l_o, l_v), a_range, a_r);
							using (Brush l_b = new SolidBrush(l_p.Color))
							{
								a_g.FillRectangle(l_b, l_x - l_width / 2, l_top, l_width, Math.Max(1, l_bottom - l_top));
							}
						}
						else
						{
							a_g.DrawLine(l_p, l_x - l_width / 2, yOf(l_o, a_range, a_r), l_x, yOf(l_o, a_range, a_r));
							a_g.DrawLine(l_p, l_x, yOf(l_v, a_range, a_r), l_x + l_width / 2, yOf(l_v, a_range, a_r));
						}
					}
					else
					{
						PointF l_point = new PointF(l_x, yOf(l_v, a_range, a_r));
						if (l_prev.HasValue)
						{
							a_g.DrawLine(l_pen, l_prev.Value, l_point);
						}
						l_prev = l_point;
					}
				}
			}
		}

		private void paintLastTick(Graphics a_g, Series a_series, Rectangle a_r, double[] a_range)
		{
			double l_tick;
			if (m_last_tick.TryGetValue(a_series.Name, out l_tick))
			{
				float l_y = yOf(l_tick, a_range, a_r);
				a_g.FillRectangle(Brushes.Yellow, a_r.Right + 1, l_y - 6, 58, 12);
				a_g.DrawString(l_tick.ToString("F" + Math.Max(0, ScalePrecision)), Font, Brushes.Black, a_r.Right + 2, l_y - 7);
			}
		}

		private static double nzOr(double a_value, double a_default)
		{
			return double.IsNaN(a_value) ? a_default : a_value;
		}

		private void paintObjects(Graphics a_g, int a_panel, Rectangle a_r, double[] a_range)
		{
			foreach (ChartObject l_o in m_objects.Where(o => o.Panel == a_panel))
			{
				using (Pen l_pen = new Pen(l_o.Color))
				using (Brush l_brush = new SolidBrush(l_o.Color))
				{
					switch (l_o.Type)
					{
						case ObjectType.objHorizontalLine:
							float l_y = yOf(l_o.Value, a_range, a_r);
							a_g.DrawLine(l_pen, a_r.Left, l_y, a_r.Right, l_y);
							break;
						case ObjectType.objStaticText:
							a_g.DrawString(l_o.Text ?? "", Font, l_brush, a_r.Left + l_o.X, a_r.Top + l_o.Y);
							break;
						default:
							PointF l_p1 = new PointF(xOf(l_o.Record1, a_r), yOf(l_o.Value1, a_range, a_r));
							PointF l_p2 = new PointF(xOf(l_o.Record2, a_r), yOf(l_o.Value2, a_range, a_r));
							a_g.DrawLine(l_pen, l_p1, l_p2);
							if (l_o.Type == ObjectType.objGannFan || l_o.Study == (int)StudyType.stSpeedLines)
							{
								// speed lines / fan: lines from the first point through 1/3 and 2/3 of the rise
								foreach (double l_f in new[] { 1 / 3.0, 2 / 3.0 })
								{
									a_g.DrawLine(l_pen, l_p1, new PointF(l_p2.X, l_p1.Y + (l_p2.Y - l_p1.Y) * (float)l_f));
								}
							}
							else if (l_o.Study == (int)StudyType.stFibRets)
							{
								foreach (double l_f in new[] { 0.236, 0.382, 0.5, 0.618 })
								{
									float l_fy = l_p1.Y + (l_p2.Y - l_p1.Y) * (float)l_f;
									a_g.DrawLine(l_pen, l_p1.X, l_fy, l_p2.X, l_fy);
								}
							}
							break;
					}
				}
			}
		}
		#endregion

		#region mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			m_down = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			MouseMoveEvent?.Invoke(this, new _DStockChartXEvents_MouseMoveEvent(e.X, e.Y, (int)e.Button));
			m_mouse = e.Location;
			if (CrossHairs)
			{
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			ChartObject l_drawing = m_drawing;
			if (l_drawing != null)
			{
				m_drawing = null;
				UserEditing = false;
				Cursor = Cursors.Default;
				lock (m_lock)
				{
					int l_panel = panelAt(m_down.Y);
					Rectangle l_r = panelBounds(l_panel);
					if (l_drawing.Type == ObjectType.objRectangle)
					{
						int l_a = (int)Math.Round(recordAt(Math.Min(m_down.X, e.X), l_r)), l_b = (int)Math.Round(recordAt(Math.Max(m_down.X, e.X), l_r));
						m_first = Math.Max(0, l_a);
						m_visible = Math.Max(2, l_b - m_first + 1);
					}
					else
					{
						l_drawing.Panel = l_panel;
						l_drawing.Record1 = recordAt(m_down.X, l_r);
						l_drawing.Record2 = recordAt(e.X, l_r);
						l_drawing.Value1 = GetYValueByPixel(m_down.Y);
						l_drawing.Value2 = GetYValueByPixel(e.Y);
						m_objects.Add(l_drawing);
					}
				}
				if (l_drawing.Type == ObjectType.objRectangle)
				{
					Zoom?.Invoke(this, EventArgs.Empty);
				}
				else
				{
					UserDrawingComplete?.Invoke(this, new _DStockChartXEvents_UserDrawingCompleteEvent(l_drawing.Study, l_drawing.Name));
				}
				Invalidate();
				return;
			}
			ChartObject l_hit = hitTest(e.Location);
			if (l_hit != null)
			{
				ItemLeftClick?.Invoke(this, new _DStockChartXEvents_ItemLeftClickEvent(l_hit.Type, l_hit.Name));
			}
			ClickEvent?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The line, study, indicator or series drawn within 4 pixels of a_point.</summary>
		private ChartObject hitTest(Point a_point)
		{
			lock (m_lock)
			{
				int l_panel = panelAt(a_point.Y);
				Rectangle l_r = panelBounds(l_panel);
				double[] l_range = panelRange(l_panel);
				foreach (ChartObject l_o in m_objects.Where(o => o.Panel == l_panel))
				{
					if (l_o.Type == ObjectType.objHorizontalLine && Math.Abs(yOf(l_o.Value, l_range, l_r) - a_point.Y) <= 4)
					{
						return l_o;
					}
					if (l_o.Type != ObjectType.objHorizontalLine && l_o.Type != ObjectType.objStaticText
						&& distance(a_point, new PointF(xOf(l_o.Record1, l_r), yOf(l_o.Value1, l_range, l_r)), new PointF(xOf(l_o.Record2, l_r), yOf(l_o.Value2, l_range, l_r))) <= 4)
					{
						return l_o;
					}
				}
				int l_rec = (int)Math.Round(recordAt(a_point.X, l_r));
				foreach (Series l_s in m_series.Where(s => s.Panel == l_panel && s.Visible))
				{
					if (l_rec >= 0 && l_rec < l_s.Values.Count && !double.IsNaN(l_s.Values[l_rec]) && Math.Abs(yOf(l_s.Values[l_rec], l_range, l_r) - a_point.Y) <= 4)
					{
						return new ChartObject { Type = l_s.Indicator != null ? ObjectType.objIndicatorSeries : ObjectType.objSeries, Name = l_s.Name };
					}
				}
				return null;
			}
		}

		private static double distance(Point a_p, PointF a_a, PointF a_b)
		{
			double l_dx = a_b.X - a_a.X, l_dy = a_b.Y - a_a.Y;
			double l_len = l_dx * l_dx + l_dy * l_dy;
			double l_t = l_len == 0 ? 0 : Math.Max(0, Math.Min(1, ((a_p.X - a_a.X) * l_dx + (a_p.Y - a_a.Y) * l_dy) / l_len));
			double l_x = a_a.X + l_t * l_dx - a_p.X, l_y = a_a.Y + l_t * l_dy - a_p.Y;
			return Math.Sqrt(l_x * l_x + l_y * l_y);
		}
		#endregion
	}
}
