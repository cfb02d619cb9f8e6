using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.control;
using lib.ui.events;
using lib.util;

namespace obmeno.control
{
	/// <summary>
	/// Product code box of an exchange (exchangeCode). On leaving, the typed code is looked up by
	/// the named query TextBoxProduct.GetProduct (conditions product_code, and exchange_code unless
	/// isUniqueByCode); LookupValueChanging lets handlers see the row found (selectedRow) and
	/// refuse it or pick another (ChangedRow) before it is taken. The product taken is productInfo,
	/// its name goes to labelName, and ValidatedValueChanged tells when the product taken changes.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class TextBoxProduct : TextBoxCodeLookup
	{
		#region Fields

		private DataRow m_productInfo = null;
		private DataType m_dataType = DataType.None;
		private string m_exchangeCode = null;
		private bool m_taking = false;

		#endregion

		#region Events

		public event LookupValueChangingEventHandler LookupValueChanging;

		#endregion

		#region Constructors

		public TextBoxProduct()
			: base()
		{
			this.fieldValidation = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The exchange whose products are looked up, on any exchange until one is set; read before
		/// one is set, it is the user's default exchange. Setting it takes the code in the box again
		/// on that exchange; a code with no product there (the designer's text) is emptied.
		/// </summary>
		[DefaultValue(null)]
		public string exchangeCode
		{
			get { return m_exchangeCode ?? obmeno.info.MTSClientInfo.getUserDefaultExchangeCode(); }
			set
			{
				m_exchangeCode = value;
				// a LookupValueChanging handler that sets the exchange of the row found is not taken again
				if (!m_taking && !isValidProduct())
				{
					if (retrieveProductInfo(this.Text.Trim()) == null)
					{
						this.Text = "";
					}
					takeProduct();
				}
			}
		}

		/// <summary>
		/// Codes are unique over all exchanges: the lookup does not need exchangeCode.
		/// </summary>
		[DefaultValue(false)]
		public bool isUniqueByCode { get; set; }

		/// <summary>
		/// Only products of status A are found.
		/// </summary>
		[DefaultValue(false)]
		public bool activeOnly { get; set; }

		/// <summary>
		/// An unknown code keeps the focus in the box.
		/// </summary>
		[DefaultValue(true)]
		public bool fieldValidation { get; set; }

		/// <summary>
		/// The kind of code typed: with Int only digits are taken.
		/// </summary>
		[DefaultValue(DataType.None)]
		public DataType dataType
		{
			get { return m_dataType; }
			set { m_dataType = value; }
		}

		/// <summary>
		/// The label that shows the product name.
		/// </summary>
		[DefaultValue(null)]
		public Label labelName { get; set; }

		/// <summary>
		/// The product row taken last; null when none is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataRow productInfo
		{
			get { return m_productInfo; }
		}

		protected override DataRow entry
		{
			get { return m_productInfo; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The product of code a_code on exchangeCode, or null.
		/// </summary>
		public DataRow retrieveProductInfo(string a_code)
		{
			if (Library.isEmpty(a_code))
			{
				return null;
			}
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("product_code", a_code);
			if (!this.isUniqueByCode && !Library.isEmpty(m_exchangeCode))
			{
				l_conditions.addParameter("exchange_code", m_exchangeCode);
			}
			if (this.activeOnly)
			{
				l_conditions.addParameter("status", "A");
			}
			return retrieveRow("TextBoxProduct.GetProduct", l_conditions);
		}

		/// <summary>
		/// The product of the code in the box: the one taken when the text and exchange are still
		/// its own, else looked up afresh; null for an empty or unknown code.
		/// </summary>
		public DataRow findProductInfo()
		{
			string l_code = this.Text.Trim();
			if (isValidProduct())
			{
				return m_productInfo;
			}
			return retrieveProductInfo(l_code);
		}

		/// <summary>
		/// A product is taken and the box still shows its code (and exchange).
		/// </summary>
		public bool isValidProduct()
		{
			return m_productInfo != null
				&& Library.toString(m_productInfo["product_code"]) == this.Text.Trim()
				&& (Library.isEmpty(m_exchangeCode) || Library.toString(m_productInfo["exchange_code"]) == m_exchangeCode);
		}

		/// <summary>
		/// Puts a_code in the box and takes its product.
		/// </summary>
		public void setProductCode(string a_code)
		{
			this.Text = (a_code == null) ? "" : a_code.Trim().ToUpper();
			takeProduct();
		}

		/// <summary>
		/// Empties the box and drops the product taken.
		/// </summary>
		public void clearText()
		{
			this.Text = "";
			setProductInfo(null);
		}

		/// <summary>
		/// Looks the code up, lets LookupValueChanging handlers see the row, and takes the row they
		/// leave; false when a handler refuses it.
		/// </summary>
		private bool takeProduct()
		{
			string l_code = this.Text.Trim();
			LookupValueChangingEventArgs l_changing = new LookupValueChangingEventArgs(null, "PRODUCT", l_code);
			l_changing.selectedRow = findProductInfo();
			if (l_changing.selectedRow != null)
			{
				m_taking = true;
				try
				{
					OnLookupValueChanging(l_changing);
				}
				finally
				{
					m_taking = false;
				}
				if (l_changing.Cancel)
				{
					return false;
				}
			}
			setProductInfo(l_changing.ChangedRow ?? l_changing.selectedRow);
			return true;
		}

		/// <summary>
		/// Takes a_row as the product: its exchange as exchangeCode, name on labelName; raises
		/// ValidatedValueChanged when the product changes.
		/// </summary>
		private void setProductInfo(DataRow a_row)
		{
			DataRow l_old = m_productInfo;
			m_productInfo = a_row;
			if (a_row != null)
			{
				m_exchangeCode = Library.toString(a_row["exchange_code"]);
			}
			if (this.labelName != null)
			{
				this.labelName.Text = (a_row == null) ? "" : Library.toString(a_row["product_name"]);
			}
			if (!object.ReferenceEquals(l_old, a_row))
			{
				OnValidatedValueChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnLookupValueChanging(LookupValueChangingEventArgs e)
		{
			LookupValueChangingEventHandler l_handler = this.LookupValueChanging;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (m_dataType == DataType.Int && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			this.Text = this.Text.Trim();
			if (!isValidProduct())
			{
				if (!takeProduct())
				{
					e.Cancel = true;
				}
				else if (m_productInfo == null && this.Text.Length > 0 && this.fieldValidation)
				{
					e.Cancel = true;
				}
			}
			base.OnValidating(e);
		}

		#endregion
	}
}
