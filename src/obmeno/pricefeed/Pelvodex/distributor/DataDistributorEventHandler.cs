namespace obmeno.pricefeed.Pelvodex.distributor
{
	public delegate void DataDistributorEventHandler(object sender, DataDistributor.DataDistributorEventArgs e);
}
