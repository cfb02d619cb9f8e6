using System.Collections.Generic;
using System.Linq;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Open on the Form screens whose designer names no control key (OAPI Config, Formulas, Exchange Channels, Routing Groups ...).</summary>
	public class OpenWithoutControlKeyTests
	{
		/// <summary>Exchange Channels: Open says that no entry is found, not "Cannot change the name of the DataSet to an empty string."</summary>
		[Fact]
		public void openOnAScreenWithNoControlKeySaysNoEntryIsFound()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ExchangeChannel");
			try
			{
				int l_shown = TestSession.messages.Count;
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.performTask(l_view.tbOpen);
				List<string> l_messages = TestSession.messages.Skip(l_shown).ToList();
				Assert.DoesNotContain(l_messages, m => m.Contains("DataSet"));
				Assert.Contains(l_messages, m => m.Contains("No entry is found for the key given."));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
