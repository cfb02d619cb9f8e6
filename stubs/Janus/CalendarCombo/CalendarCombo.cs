// Stand-in for the Janus CalendarCombo, written for this project: a DateTimePicker that may hold
// no date (IsNullDate, shown blank; BindableValue is then DBNull) and may be read only.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public class CalendarCombo : DateTimePicker
	{
		#region fields
		private DateFormat m_dateFormat = DateFormat.Short;
		private string m_customFormat;
		private bool m_isNullDate;
		private bool m_readOnly;
		private DateTime m_shown;
		private bool m_setting;
		private MonthCalendar m_dropDownCalendar = new MonthCalendar();
		#endregion

		public CalendarCombo()
		{
			m_shown = base.Value;
		}

		#region properties
		public MonthCalendar DropDownCalendar
		{
			get { return m_dropDownCalendar; }
		}

		public new DateTime Value
		{
			get { return base.Value; }
			set
			{
				m_setting = true;
				try
				{
					bool l_wasNull = m_isNullDate;
					m_isNullDate = false;
					applyFormat();
					base.Value = value;
					m_shown = value;
					if (l_wasNull && base.Value == value)
					{
						OnValueChanged(EventArgs.Empty);
					}
				}
				finally
				{
					m_setting = false;
				}
			}
		}

		/// <summary>The date, or DBNull when the combo holds no date; for data binding.</summary>
		[Bindable(true)]
		public object BindableValue
		{
			get { return m_isNullDate ? (object)DBNull.Value : base.Value; }
			set
			{
				if (value == null || value is DBNull)
				{
					IsNullDate = true;
				}
				else
				{
					Value = Convert.ToDateTime(value);
				}
			}
		}

		public bool IsNullDate
		{
			get { return m_isNullDate; }
			set
			{
				bool l_changed = m_isNullDate != value;
				m_isNullDate = value;
				applyFormat();
				if (l_changed)
				{
					m_setting = true;
					try
					{
						OnValueChanged(EventArgs.Empty);
					}
					finally
					{
						m_setting = false;
					}
				}
			}
		}

		public DateFormat DateFormat
		{
			get { return m_dateFormat; }
			set { m_dateFormat = value; applyFormat(); }
		}

		public new string CustomFormat
		{
			get { return m_customFormat; }
			set { m_customFormat = value; applyFormat(); }
		}

		public bool ReadOnly
		{
			get { return m_readOnly; }
			set { m_readOnly = value; }
		}

		public bool ShowNullButton { get; set; }
		public bool ShowDropDown { get; set; } = true;
		#endregion

		#region methods
		private void applyFormat()
		{
			bool l_setting = m_setting;
			m_setting = true;
			try
			{
				setFormat();
			}
			finally
			{
				m_setting = l_setting;
			}
		}

		private void setFormat()
		{
			if (m_isNullDate)
			{
				Format = DateTimePickerFormat.Custom;
				base.CustomFormat = " ";
				return;
			}
			switch (m_dateFormat)
			{
				case DateFormat.Long:
					Format = DateTimePickerFormat.Long;
					break;
				case DateFormat.Time:
					Format = DateTimePickerFormat.Time;
					break;
				case DateFormat.DateTime:
					Format = DateTimePickerFormat.Custom;
					base.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " "
						+ System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
					break;
				case DateFormat.Custom:
					Format = DateTimePickerFormat.Custom;
					base.CustomFormat = m_customFormat;
					break;
				default:
					Format = DateTimePickerFormat.Short;
					break;
			}
		}

		protected override void OnValueChanged(EventArgs eventargs)
		{
			if (m_readOnly && !m_setting && base.Value != m_shown)
			{
				m_setting = true;
				base.Value = m_shown;
				m_setting = false;
				return;
			}
			if (!m_setting && m_isNullDate)
			{
				m_isNullDate = false;
				applyFormat();
			}
			m_shown = base.Value;
			base.OnValueChanged(eventargs);
		}

		protected override void OnDropDown(EventArgs eventargs)
		{
			base.OnDropDown(eventargs);
			if (m_readOnly || !ShowDropDown)
			{
				SendKeys.Send("{ESC}");
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ShowNullButton && !m_readOnly && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
			{
				IsNullDate = true;
				e.Handled = true;
			}
			else if (m_readOnly)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			base.OnKeyDown(e);
		}
		#endregion
	}
}
