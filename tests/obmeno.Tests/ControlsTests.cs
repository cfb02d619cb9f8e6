using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using lib.dal;
using lib.ui.control;
using lib.ui.form;
using obmeno.control;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The shared controls used as a dealer uses them, over the back-end stand-in.</summary>
	public class ControlsTests
	{
		/// <summary>Types a_text into the find box of the lookup dialog once it is open and presses OK.</summary>
		private static Timer answerLookup(string a_text)
		{
			Timer l_timer = new Timer();
			l_timer.Interval = 200;
			l_timer.Tick += delegate
			{
				foreach (Form l_form in Application.OpenForms)
				{
					UILookupDialog l_dialog = l_form as UILookupDialog;
					if (l_dialog != null && l_dialog.Visible)
					{
						l_timer.Stop();
						l_dialog.findText = a_text;
						((Button)l_dialog.Controls["btnOK"]).PerformClick();
						return;
					}
				}
			};
			l_timer.Start();
			return l_timer;
		}

		[Fact]
		public void productLookupFindsProductByCode()
		{
			TestSession.mainForm();
			using (Timer l_timer = answerLookup("00700"))
			{
				DataRow l_row = new ViewLookupProduct().showLookup(null, "HKEX");
				Assert.NotNull(l_row);
				Assert.Equal("HKEX:00700", l_row["product_id"]);
				Assert.Equal("Tencent", l_row["product_name"]);
			}
		}

		/// <summary>Presses a_key in a_control as the keyboard does (its KeyDown handlers run).</summary>
		private static void pressKey(Control a_control, Keys a_key)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(a_control, new object[] { new KeyEventArgs(a_key) });
		}

		[Fact]
		public void positionByNameTakesTheClientPickedFromTheNameList()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientPositionMIVEVIA");
			try
			{
				l_form.Show();
				Application.DoEvents();
				UICombo l_name = (UICombo)l_form.view.Controls.Find("txtName", true)[0];
				l_name.Value = "C0002";
				Assert.Equal("Wong Siu Ming", l_name.Text);
				pressKey(l_name, Keys.Return);
				Application.DoEvents();
				Assert.Equal("C0002", l_form.view.Controls.Find("txtCacc", true)[0].Text);
				Assert.Contains("Wong Siu Ming", l_form.view.Controls.Find("lblCaccName", true)[0].Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		[Fact]
		public void groupOrderInputLoadsTheAllocationOfTheGroupEntered()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobalPAMM");
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_group = l_form.view.Controls.Find("txtClientOrderGroup", true)[0];
				l_group.Focus();
				l_group.Text = "vip";
				Assert.True(l_form.ValidateChildren());
				Application.DoEvents();
				Assert.Equal("VIP", l_group.Text);
				DataTable l_allocation = (DataTable)((UIGrid)l_form.view.Controls.Find("gridCaccAllocation", true)[0]).DataSource;
				Assert.Equal(2, l_allocation.Rows.Count);
				Assert.Equal(60m, Convert.ToDecimal(l_allocation.Select("client_acc_id = 'C0001'")[0]["percentage"]));
				Assert.Equal(40m, Convert.ToDecimal(l_allocation.Select("client_acc_id = 'C0002'")[0]["percentage"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void groupPositionSearchIsRefusedAndAuditedWithoutAnAllocationAccount()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientOrderGroupPosition");
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_group = l_form.view.Controls.Find("txtClientOrderGroup", true)[0];
				l_group.Text = "VIP";
				int l_shown = TestSession.messages.Count;
				int l_audited = obmeno.server.ServerData.getTable("audit_trail").Rows.Count;
				pressKey(l_group, Keys.Return);
				Application.DoEvents();
				Assert.True(TestSession.messages.Count > l_shown);
				DataRow[] l_entries = obmeno.server.ServerData.getTable("audit_trail").Select("func_code = 'MTS.ClientOrderGroupPosition' and control_key_value = 'VIP'");
				Assert.True(obmeno.server.ServerData.getTable("audit_trail").Rows.Count > l_audited);
				Assert.NotEmpty(l_entries);
				Assert.Contains("ClientOrderGroupOrderAllocationAccount", TestSession.messages[l_shown]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		[Fact]
		public void orderInputTakesTheClientPickedFromTheActiveClientList()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL7");
			try
			{
				l_form.Show();
				Application.DoEvents();
				TextBoxClient l_cacc = (TextBoxClient)l_form.view.Controls.Find("txtCacc", true)[0];
				using (Timer l_timer = answerLookup("Wong"))
				{
					((Button)l_form.view.Controls.Find("btnCaccLookup", true)[0]).PerformClick();
				}
				Assert.Equal("C0002", l_cacc.Text);
				Assert.Equal("C0002", l_cacc.lastValidCaccId);
				Assert.Equal("Wong Siu Ming", l_cacc.clientInfo["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
