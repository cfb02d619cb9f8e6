using lib.bo;

namespace obmeno.ui
{
	public partial class ViewBankHoldEnquiry
	{
		/// <summary>The client account the enquiry is on.</summary>
		private BODataSet datasetMain = new BODataSet(new System.Data.DataTable("cacc_client"));
	}
}
