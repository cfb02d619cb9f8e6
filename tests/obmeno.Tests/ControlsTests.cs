using System;
using System.Data;
using System.Windows.Forms;
using lib.dal;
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
	}
}
