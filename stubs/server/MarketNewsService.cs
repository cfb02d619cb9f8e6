// Stand-in for the back end's market news: the news of data/news.tsv dated today (a time without a
// date in the file is read as today), and the text of one news item.
using System;
using System.Data;
using obmeno.pricefeed;

namespace obmeno.server
{
	public class MarketNewsService : IMarketNewsService
	{
		public DataTable getTodayNews()
		{
			DataTable l_news = ServerData.getTable("news");
			DataTable l_result = l_news.Clone();
			l_result.Columns.Remove("news_detail");
			l_result.PrimaryKey = new DataColumn[] { l_result.Columns["id"] };
			foreach (DataRow l_row in l_news.Rows)
			{
				if (((DateTime)l_row["news_time"]).Date == DateTime.Today)
				{
					l_result.Rows.Add(l_row["id"], l_row["news_time"], l_row["news_header"], l_row["news_source"]);
				}
			}
			return l_result;
		}

		public string getNewsDetail(string a_news_id)
		{
			foreach (DataRow l_row in ServerData.getTable("news").Rows)
			{
				if (l_row["id"].ToString() == a_news_id)
				{
					return (string)l_row["news_detail"];
				}
			}
			return null;
		}
	}
}
