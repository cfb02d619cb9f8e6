using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.page
{
	/// <summary>
	/// Pages through a list: RecordCount records, PageSize to a page, Value the page shown (1 based, 0 when
	/// there are none). The previous and next buttons and up to MaxPageButtons page number buttons move the
	/// page; each move raises ValueChanged, and the text reads "Page x of y". Maximum is the page count (set
	/// from RecordCount and PageSize, or directly).
	/// </summary>
	public class UIPageControl : FlowLayoutPanel
	{
		#region Fields

		private int m_value = 0;
		private int m_maximum = 0;
		private int m_pageSize = 15;
		private int m_recordCount = 0;
		private int m_maxPageButtons = 10;
		private Button m_previous = new Button();
		private Button m_next = new Button();
		private Label m_label = new Label();

		#endregion

		public event EventHandler ValueChanged;

		#region Constructors

		public UIPageControl()
		{
			this.WrapContents = false;
			m_previous.Text = "<";
			m_previous.Width = 24;
			m_previous.Click += delegate { this.Value = m_value - 1; };
			m_next.Text = ">";
			m_next.Width = 24;
			m_next.Click += delegate { this.Value = m_value + 1; };
			m_label.AutoSize = true;
			refreshButtons();
		}

		#endregion

		#region Properties

		[DefaultValue(0)]
		public int Value
		{
			get { return m_value; }
			set
			{
				int l_page = Math.Max(Math.Min(value, m_maximum), (m_maximum > 0) ? 1 : 0);
				if (l_page != m_value)
				{
					m_value = l_page;
					refreshButtons();
					if (ValueChanged != null)
					{
						ValueChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		[DefaultValue(0)]
		public int Maximum
		{
			get { return m_maximum; }
			set
			{
				m_maximum = Math.Max(value, 0);
				refreshButtons();
				this.Value = (m_value == 0) ? 1 : m_value;
			}
		}

		[DefaultValue(15)]
		public int PageSize
		{
			get { return m_pageSize; }
			set
			{
				m_pageSize = Math.Max(value, 1);
				this.Maximum = (m_recordCount + m_pageSize - 1) / m_pageSize;
			}
		}

		[DefaultValue(0)]
		public int RecordCount
		{
			get { return m_recordCount; }
			set
			{
				m_recordCount = Math.Max(value, 0);
				this.Maximum = (m_recordCount + m_pageSize - 1) / m_pageSize;
			}
		}

		[DefaultValue(10)]
		public int MaxPageButtons
		{
			get { return m_maxPageButtons; }
			set
			{
				m_maxPageButtons = Math.Max(value, 0);
				refreshButtons();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Lays out the previous button, the page numbers around the page shown, the next button and the text.
		/// </summary>
		private void refreshButtons()
		{
			this.SuspendLayout();
			this.Controls.Clear();
			this.Controls.Add(m_previous);
			int l_first = Math.Max(1, m_value - m_maxPageButtons / 2);
			int l_last = Math.Min(m_maximum, l_first + m_maxPageButtons - 1);
			for (int l_page = l_first; l_page <= l_last; l_page++)
			{
				Button l_button = new Button();
				l_button.Text = l_page.ToString();
				l_button.Width = 28;
				l_button.Enabled = l_page != m_value;
				int l_target = l_page;
				l_button.Click += delegate { this.Value = l_target; };
				this.Controls.Add(l_button);
			}
			this.Controls.Add(m_next);
			m_previous.Enabled = m_value > 1;
			m_next.Enabled = m_value < m_maximum;
			base.Text = "Page " + m_value + " of " + m_maximum;
			m_label.Text = base.Text;
			this.Controls.Add(m_label);
			this.ResumeLayout();
		}

		#endregion
	}
}
