// Stand-in for the back end's key sequences: data/sequences.tsv holds the next key of each sequence.
using System;
using System.Data;
using lib.service;

namespace obmeno.server
{
	public class SeqGenerator : ISeqGenerator
	{
		public long getNextKey(string a_seq_name)
		{
			return next(a_seq_name);
		}

		/// <summary>The next key of the sequence; a sequence that is not in the file starts at 1.</summary>
		public static long next(string a_seq_name)
		{
			DataTable l_table = ServerData.getTable("sequences");
			lock (l_table)
			{
				foreach (DataRow l_row in l_table.Rows)
				{
					if ((string)l_row["seq_name"] == a_seq_name)
					{
						int l_key = (int)l_row["next_key"];
						l_row["next_key"] = l_key + 1;
						return l_key;
					}
				}
				l_table.Rows.Add(a_seq_name, 2);
				return 1;
			}
		}
	}
}
