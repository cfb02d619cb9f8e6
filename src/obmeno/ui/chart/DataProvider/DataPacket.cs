namespace obmeno.ui.chart.DataProvider
{
	/// <summary>
	/// One streaming quote update, as MemoryDataManager.AddNewPacket takes it.
	/// </summary>
	public class DataPacket
	{
	}
}
