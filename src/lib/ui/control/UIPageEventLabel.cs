using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// One stage of a process timeline: the stage name, its value and its date, on a back colour
	/// that marks the stage. Date1..Date4 are the dates of the stage's steps.
	/// </summary>
	public class UIPageEventLabel : Control
	{
		#region Fields

		private string m_eventName = "";
		private string m_eventValue = "";
		private string m_eventDate = "";
		private Color m_eventBackColor = Color.Empty;

		#endregion

		#region Constructors

		public UIPageEventLabel()
			: base()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		#endregion

		#region Properties

		[DefaultValue("")]
		public string EventName
		{
			get { return m_eventName; }
			set { m_eventName = value ?? ""; this.Invalidate(); }
		}

		[DefaultValue("")]
		public string EventValue
		{
			get { return m_eventValue; }
			set { m_eventValue = value ?? ""; this.Invalidate(); }
		}

		[DefaultValue("")]
		public string EventDate
		{
			get { return m_eventDate; }
			set { m_eventDate = value ?? ""; this.Invalidate(); }
		}

		[DefaultValue(typeof(Color), "")]
		public Color EventBackColor
		{
			get { return m_eventBackColor; }
			set { m_eventBackColor = value; this.Invalidate(); }
		}

		public DateTime Date1 { get; set; }

		public DateTime Date2 { get; set; }

		public DateTime Date3 { get; set; }

		public DateTime Date4 { get; set; }

		#endregion

		#region Methods

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle l_rect = this.ClientRectangle;
			using (Brush l_back = new SolidBrush(m_eventBackColor.IsEmpty ? this.BackColor : m_eventBackColor))
			{
				e.Graphics.FillRectangle(l_back, l_rect);
			}
			string l_text = m_eventName;
			if (m_eventValue.Length > 0)
			{
				l_text += "  " + m_eventValue;
			}
			if (m_eventDate.Length > 0)
			{
				l_text += "  " + m_eventDate;
			}
			TextRenderer.DrawText(e.Graphics, l_text, this.Font, l_rect, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			base.OnPaint(e);
		}

		#endregion
	}
}
