using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens that hold no data of their own, opened from the function list of the logged-on session.</summary>
	public class DatalessScreensTests
	{
		[Theory]
		[InlineData("MTS.UserClientEnquiry", "ViewUserClientEnquiry", "User Client Enquiry")]
		[InlineData("MTS.ProductMoveQUASATIX", "ViewProductMoveQUASATIX", "Product Movement")]
		[InlineData("MTS.BatchOrderUpload", "ViewBatchOrderUpload", "Batch Order Upload")]
		public void screenOpensFromTheFunctionListWithItsCaption(string a_functionCode, string a_className, string a_caption)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			Assert.Equal(a_className, l_form.view.GetType().Name);
			Assert.Equal(a_caption, l_form.Text);
			l_form.Dispose();
		}
	}
}
