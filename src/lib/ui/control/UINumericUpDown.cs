using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A numeric up-down box that reports its arrow clicks (UpButtonClicked / DownButtonClicked)
	/// instead of stepping when someone listens, so an owner can step by its own rule (e.g. the
	/// next valid price); without listeners it steps by Increment.
	/// </summary>
	public class UINumericUpDown : NumericUpDown
	{
		#region Nested types

		/// <summary>
		/// Caption drawn beside the box.
		/// </summary>
		public class UIAutoLabel
		{
			public int LabelWidth { get; set; }

			public string Text { get; set; }
		}

		#endregion

		#region Fields

		private readonly UIAutoLabel m_autoLabel = new UIAutoLabel();

		#endregion

		#region Events

		public event EventHandler UpButtonClicked;

		public event EventHandler DownButtonClicked;

		#endregion

		#region Constructors

		public UINumericUpDown()
			: base()
		{
			this.Minimum = decimal.MinValue;
			this.Maximum = decimal.MaxValue;
		}

		#endregion

		#region Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIAutoLabel AutoLabel
		{
			get { return m_autoLabel; }
		}

		[DefaultValue(null)]
		public object Marks { get; set; }

		/// <summary>
		/// The owner's source of valid values (e.g. a product's price ladder).
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public object Provider { get; set; }

		#endregion

		#region Methods

		public override void UpButton()
		{
			EventHandler l_handler = this.UpButtonClicked;
			if (l_handler != null)
			{
				l_handler(this, EventArgs.Empty);
				return;
			}
			base.UpButton();
		}

		public override void DownButton()
		{
			EventHandler l_handler = this.DownButtonClicked;
			if (l_handler != null)
			{
				l_handler(this, EventArgs.Empty);
				return;
			}
			base.DownButton();
		}

		#endregion
	}
}
