using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;

namespace lib.ui.control
{
	/// <summary>
	/// A date box bound to a column of a data source (bindingDataSource / bindingDataMember)
	/// through BindableValue, so an empty column shows as no date. With Nullable off a null date
	/// is replaced by today.
	/// </summary>
	public class UIDateTimePicker : CalendarCombo, UIControl
	{
		#region Fields

		private UIBinding m_binding;
		private bool m_droppedDown = false;

		#endregion

		#region Constructors

		public UIDateTimePicker()
			: base()
		{
			m_binding = new UIBinding(this, "BindableValue");
			this.Nullable = true;
		}

		#endregion

		#region Properties

		[DefaultValue(null)]
		public object bindingDataSource
		{
			get { return m_binding.dataSource; }
			set { m_binding.dataSource = value; }
		}

		[DefaultValue(null)]
		public string bindingDataMember
		{
			get { return m_binding.dataMember; }
			set { m_binding.dataMember = value; }
		}

		/// <summary>
		/// Whether the box may hold no date.
		/// </summary>
		[DefaultValue(true)]
		public bool Nullable { get; set; }

		/// <summary>
		/// Opens or closes the calendar.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DroppedDown
		{
			get { return m_droppedDown; }
			set
			{
				if (value && !m_droppedDown && this.IsHandleCreated)
				{
					this.Focus();
					SendKeys.Send("%{DOWN}");
				}
			}
		}

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(System.Drawing.Color), "")]
		public System.Drawing.Color AntialiasingBackColor { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Gives a box that may not be empty today's date.
		/// </summary>
		public virtual void initializeUI()
		{
			if (!this.Nullable && this.IsNullDate)
			{
				this.Value = DateTime.Today;
			}
		}

		protected override void OnDropDown(EventArgs e)
		{
			m_droppedDown = true;
			base.OnDropDown(e);
		}

		protected override void OnCloseUp(EventArgs e)
		{
			m_droppedDown = false;
			base.OnCloseUp(e);
		}

		#endregion
	}
}
