namespace obmeno.ui.view
{
	using lib.ui.control;

	// The designer half of ViewClientDocDetail: its column styles, whose declarations were stripped.
	public partial class ViewClientDocDetail
	{
		private UIGridColumnStyle gsStatus;
		private UIGridColumnStyle gsDocPath;

		/// <summary>The document's status and its path, a link that opens the document.</summary>
		private void InitializeColumns()
		{
			this.gsStatus = new UIGridColumnStyle();
			this.gsStatus.HeaderText = "Status";
			this.gsStatus.MappingName = "status";
			this.gsDocPath = new UIGridColumnStyle();
			this.gsDocPath.HeaderText = "Document";
			this.gsDocPath.MappingName = "doc_path";
			this.gsDocPath.IsLink = true;
			this.gridData.gridAttribute.columnStyles.AddRange(new UIGridColumnStyle[] { this.gsStatus, this.gsDocPath });
		}
	}
}
