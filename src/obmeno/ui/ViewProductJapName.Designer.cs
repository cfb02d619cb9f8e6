using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewProductJapName
	{
		#region designer fields
		private System.ComponentModel.IContainer components;
		private System.Data.DataTable tableJapName;
		private UIFieldRowInput txtCode;
		private UIFieldRowInput txtEngName;
		private UIFieldRowInput txtJapName;
		private UIFieldRowInput txtExchCode;
		private UICombo comboExchange;
		private UIButton cbExchCodeLookup;
		private lib.ui.collection.ControlComponent controlComponent1;
		private FlowLayoutPanel UIFlowLayout;
		#endregion

		public ViewProductJapName()
		{
			InitializeComponent();
		}

		/// <summary>The product's code, exchange, English and Japanese names (in a flow layout), bound to its table.</summary>
		private void createControls()
		{
			this.tableJapName = new System.Data.DataTable("product_jap_name");
			foreach (string l_column in new string[] { "code", "exch_code", "eng_name", "jap_name" })
			{
				this.tableJapName.Columns.Add(l_column);
			}
			this.dataSet.Tables.Add(this.tableJapName);
			this.datasetControl.controlKey = "PRODUCT_JAPNAME";
			this.txtCode = newField("txtCode", "=Product", "code");
			this.txtCode.textBox.CharacterCasing = CharacterCasing.Upper;
			this.txtExchCode = newField("txtExchCode", "=Exchange", "exch_code");
			this.txtEngName = newField("txtEngName", "=EngName", "eng_name");
			this.txtJapName = newField("txtJapName", "=JapName", "jap_name");
			this.comboExchange = new UICombo();
			this.comboExchange.Name = "comboExchange";
			this.comboExchange.lookupKey = UICombo.lookup_EXCHANGE;
			this.cbExchCodeLookup = new UIButton();
			this.cbExchCodeLookup.Name = "cbExchCodeLookup";
			this.cbExchCodeLookup.Text = "...";
			this.cbExchCodeLookup.Width = 24;
			this.controlComponent1 = new lib.ui.collection.ControlComponent();
			this.controlComponent1.control = this.txtCode.textBox;
			this.datasetControl.keyFieldControls.Add(this.controlComponent1);
			this.UIFlowLayout = new FlowLayoutPanel();
			this.UIFlowLayout.Dock = DockStyle.Fill;
			this.UIFlowLayout.Controls.Add(this.txtCode);
			this.UIFlowLayout.SetFlowBreak(this.txtCode, true);
			this.UIFlowLayout.Controls.Add(this.comboExchange);
			this.UIFlowLayout.Controls.Add(this.txtExchCode);
			this.UIFlowLayout.Controls.Add(this.cbExchCodeLookup);
			this.UIFlowLayout.SetFlowBreak(this.cbExchCodeLookup, true);
			this.UIFlowLayout.Controls.Add(this.txtEngName);
			this.UIFlowLayout.SetFlowBreak(this.txtEngName, true);
			this.UIFlowLayout.Controls.Add(this.txtJapName);
			this.Controls.Add(this.UIFlowLayout);
			this.Size = new System.Drawing.Size(528, 160);
			this.datasetControl.DataSetSaveBefore += this.datasetControl_DataSetSaveBefore;
			this.datasetControl.DataSetKeySearchBefore += this.datasetControl_DataSetKeySearchBefore;
			this.datasetControl.DataSetClearAfter += this.datasetControl_DataSetClearAfter;
			this.txtCode.textBox.Validated += this.txtCode_Validated;
			this.comboExchange.Validated += this.comboExchange_Validated;
			this.comboExchange.ValueChanged += this.comboExchange_ValueChanged;
		}

		private UIFieldRowInput newField(string a_name, string a_caption, string a_column)
		{
			UIFieldRowInput l_field = new UIFieldRowInput();
			l_field.Name = a_name;
			l_field.label.Text = a_caption;
			l_field.textBox.bindingDataMember = a_column;
			l_field.textBox.bindingDataSource = this.tableJapName;
			return l_field;
		}
	}
}
