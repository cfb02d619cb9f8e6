using System.Data;

namespace obmeno.pricefeed
{
	/// <summary>
	/// The market news of the server (MTSServiceNames.News).
	/// </summary>
	public interface IMarketNewsService
	{
		/// <summary>The news of today: id, news_time, news_header, news_source.</summary>
		DataTable getTodayNews();

		string getNewsDetail(string a_news_id);
	}
}
