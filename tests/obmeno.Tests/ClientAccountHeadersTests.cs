using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens of the Client Accounts menu, driven as a new user drives them: their grids head the fields in words.</summary>
	public class ClientAccountHeadersTests
	{
		private static string[] headers(Control a_grid)
		{
			return ((DataGridView)a_grid).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
		}

		private static System.Collections.Generic.IEnumerable<DataGridView> grids(Control a_parent)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (l_control is DataGridView)
				{
					yield return (DataGridView)l_control;
				}
				foreach (DataGridView l_grid in grids(l_control))
				{
					yield return l_grid;
				}
			}
		}

		/// <summary>Signature Enquiry: the account typed and Find list its signatories under headers in words.</summary>
		[Fact]
		public void signatureEnquiryHeadsTheSignatoriesInWords()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAccSignatureEnqWELREVIA");
			Form l_window = null;
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0001");
				((Button)l_form.view.Controls.Find("btnFind", true)[0]).PerformClick();
				l_window = Application.OpenForms.Cast<Form>().Single(f => f.Name == "SignatureEnq");
				Assert.Equal(new string[] { "Client", "Signatory", "ID No", "Signing Rule", "Specimen Date" }, headers(l_window.Controls[0]));
			}
			finally
			{
				if (l_window != null)
				{
					l_window.Close();
				}
				l_form.Dispose();
			}
		}

		/// <summary>Client Account Setup: the account keyed and Open show its trading limits and remarks under headers in words.</summary>
		[Fact]
		public void clientAccountSetupHeadsTheLimitsAndRemarksInWords()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAccBase");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				NotFoundAndBssTests.type(l_view, "txtKey", "C0001");
				l_view.performTask(l_view.tbOpen);
				Application.DoEvents();
				Assert.Contains("Limit Code", headers(l_view.Controls.Find("gridLimit", true)[0]));
				Assert.Contains("Remark Code", headers(l_view.Controls.Find("gridRemark", true)[0]));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Account BCAN: its list heads the BCAN fields in words.</summary>
		[Fact]
		public void clientAccountBcanHeadsItsListInWords()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAccBCAN");
			try
			{
				string[] l_headers = grids(l_form.view).SelectMany(g => headers(g)).ToArray();
				Assert.Contains("Client Type", l_headers);
				Assert.DoesNotContain("id_issue_country", l_headers);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Batch Activate SW-CR: Refresh lists the accounts under headers in words.</summary>
		[Fact]
		public void batchActivationHeadsTheAccountsInWords()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BatchActivateSWToken");
			try
			{
				((Button)FrameworkFaultsTests.field(l_form.view, "btnRefresh")).PerformClick();
				Dapfor.Net.Ui.Header l_header = ((Dapfor.Net.Ui.Grid)l_form.view.Controls.Find("gridClientAcc", true)[0]).Headers[0];
				Assert.Equal("Email", l_header["email"].Name);
				Assert.Equal("Open Date", l_header["open_date"].Name);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
