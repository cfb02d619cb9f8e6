namespace lib.info
{
	/// <summary>
	/// Names of the framework's server services, as registered in the client's settings.
	/// </summary>
	public class ServiceNames
	{
		public const string SECURITY = "SecurityService";
		public const string DB_ENGINE = "DBEngine";
		public const string REPORT = "ReportService";
		public const string SEQ_GENERATOR = "SeqGenerator";
		public const string BROADCAST = "BroadcastCentre";
	}
}
