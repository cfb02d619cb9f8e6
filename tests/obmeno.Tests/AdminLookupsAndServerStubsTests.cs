using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.message;
using lib.proxy;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The admin screens, product lookups and server stubs, over the back-end stand-in.</summary>
	public class AdminLookupsAndServerStubsTests
	{
		[Fact]
		public void futuresLookupListsTheDefaultSeriesOfTheExchange()
		{
			TestSession.mainForm();
			ViewLookupProductFutures l_view = new ViewLookupProductFutures();
			l_view.setExchange("HKF");
			l_view.ensureInitialized();
			UICombo l_series = (UICombo)l_view.Controls.Find("comboCat", true)[0];
			Assert.Equal(3, ((DataTable)l_series.DataSource).Rows.Count);
			DataTable l_products = ((DataSet)l_view.GetType().GetField("dataSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_view)).Tables["product"];
			Assert.Equal(new[] { "HSIZ6", "HSIF7" }, new[] { (string)l_products.Rows[0]["product_code"], (string)l_products.Rows[1]["product_code"] });
			l_view.Dispose();
		}

		[Fact]
		public void assetClassScreenOpensTheClassTyped()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.AssetClass");
			try
			{
				ViewAssetClass l_view = (ViewAssetClass)l_form.view;
				l_view.datasetControl.EditMasterRow["asset_class_code"] = "COM";
				l_view.datasetControl.searchByKeyFields();
				Assert.Equal("Commodities", l_view.datasetControl.EditMasterRow["asset_class_descr"]);
				Assert.True(((UICheckBox)l_view.Controls.Find("checkBox_NonPhysical", true)[0]).Checked);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void kycServerStubAnswersTheValidationFromTheEngine()
		{
			ArrayMessage l_args = new ArrayMessage();
			l_args.addValue(new StringMessage("kyc-vendor-1"));
			l_args.addValue(new StringMessage("s3cret-1"));
			byte[] l_reply;
			new KYCEngineProxy().ValidateKYCUser_2(l_args.getData(), out l_reply);
			ArrayMessage l_result = new ArrayMessage();
			l_result.initFromBuffer(l_reply);
			DataTable l_user = ((DataTableMessage)l_result.getValue(0)).getValue();
			Assert.Equal("C0001", l_user.Rows[0]["client_acc_id"]);
			l_args = new ArrayMessage();
			l_args.addValue(new StringMessage("kyc-vendor-1"));
			l_args.addValue(new StringMessage("wrong"));
			new KYCEngineProxy().ValidateKYCUser_2(l_args.getData(), out l_reply);
			l_result.initFromBuffer(l_reply);
			Assert.Equal(0, ((DataTableMessage)l_result.getValue(0)).getValue().Rows.Count);
		}

		[Fact]
		public void lookupBoxRefusesACodeNotInItsLookup()
		{
			TestSession.mainForm();
			UILookupTextBox l_box = new UILookupTextBox();
			l_box.lookupKey = "AE_GROUP";
			l_box.Text = "NOSUCH";
			Assert.False(l_box.requestValidate());
			Assert.Equal("NOSUCH", l_box.ErrorMsg);
			l_box.Text = " INST ";
			Assert.True(l_box.requestValidate());
			Assert.Equal("INST", l_box.Text);
			Assert.Equal("", l_box.ErrorMsg);
		}

		/// <summary>Types a_key in a_box as the keyboard does (its KeyPress handlers run).</summary>
		private static void typeKey(Control a_box, char a_key)
		{
			KeyPressEventArgs l_args = new KeyPressEventArgs(a_key);
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(a_box, new object[] { l_args });
			if (!l_args.Handled)
			{
				((TextBox)a_box).SelectedText = a_key.ToString();
			}
		}

		[Fact]
		public void numericBoxReadsTypedThousandsAndRefusesAMinus()
		{
			UINumericTextBox l_box = new UINumericTextBox();
			l_box.enableFastThousandInput = true;
			l_box.Keys000 = "k";
			l_box.appendText("12");
			typeKey(l_box, 'k');
			Assert.Equal(12000m, l_box.getValue());
			l_box.SelectionStart = 0;
			typeKey(l_box, '-');
			Assert.Equal(12000m, l_box.getValue());
			l_box.SelectionStart = l_box.Text.Length;
			typeKey(l_box, 'm');
			Assert.Equal(12000000000m, l_box.getValue());
		}

		[Fact]
		public void gridGivesTheDataRowOfTheRowSelected()
		{
			DataTable l_table = new DataTable("ae_group");
			l_table.Columns.Add("ae_group_code");
			l_table.Rows.Add("RETAIL");
			l_table.Rows.Add("INST");
			using (Form l_form = new Form())
			{
				UIGrid l_grid = new UIGrid();
				l_form.Controls.Add(l_grid);
				l_grid.DataSource = l_table;
				l_form.Show();
				Application.DoEvents();
				l_grid.Row = 1;
				Assert.Same(l_table.Rows[1], l_grid.getSelectedRow());
				l_table.Clear();
				Application.DoEvents();
				Assert.Null(l_grid.getSelectedRow());
			}
		}

		[Fact]
		public void allExchangeLookupTreesTheProductGroupsOfTheExchange()
		{
			TestSession.mainForm();
			obmeno.control.ViewLookupProductAllExchange2 l_view = new obmeno.control.ViewLookupProductAllExchange2();
			l_view.initializeUI();
			l_view.setExchange("HKF");
			TreeView l_tree = (TreeView)l_view.Controls.Find("treeProductGroup", true)[0];
			Assert.Equal(new[] { "INDEX", "STOCK" }, new[] { l_tree.Nodes[0].Text, l_tree.Nodes[1].Text });
			TreeNode l_futures = l_tree.Nodes[0].Nodes[0];
			Assert.Equal("F", l_futures.Text);
			Assert.Equal("O C", l_tree.Nodes[0].Nodes[1].Text);
			Assert.Equal(new[] { "202612", "202701" }, new[] { l_futures.Nodes[0].Text, l_futures.Nodes[1].Text });
			l_view.Dispose();
		}

		[Fact]
		public void interfaceFileUploadPollsTheFilesOfTheSite()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.InterfaceFileUpload");
			try
			{
				l_form.Show();
				Application.DoEvents();
				lib.ui.appform.ViewInterfaceFileUpload l_view = (lib.ui.appform.ViewInterfaceFileUpload)l_form.view;
				Assert.Equal(obmeno.server.ServerData.getTable("interface_files").Rows.Count, l_view.files.Rows.Count);
				Assert.True(((Timer)typeof(lib.ui.appform.ViewInterfaceFileUpload).GetField("_timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_view)).Enabled);
				Assert.True(l_view.Controls.Find("gridFiles", true)[0].Visible);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
