using System;
using System.Collections.Generic;

namespace lib.util
{
	/// <summary>Password character types and random password positions.</summary>
	public class NumericUtil
	{
		public const string PASSWORD_TYPE_ALL = "ALL";
		public const string PASSWORD_TYPE_NUMBER = "NUMBER";
		public const string PASSWORD_TYPE_ALPHABET = "ALPHABET";

		private static Random s_random = new Random();

		/// <summary>a_count different positions from 0 to a_length - 1, in random order (all of them when a_length is smaller).</summary>
		public static int[] getRandomPos(int a_count, int a_length)
		{
			List<int> l_positions = new List<int>();
			for (int i = 0; i < a_length; i++)
			{
				l_positions.Add(i);
			}
			int[] l_result = new int[Math.Min(a_count, a_length)];
			for (int i = 0; i < l_result.Length; i++)
			{
				int l_index = s_random.Next(l_positions.Count);
				l_result[i] = l_positions[l_index];
				l_positions.RemoveAt(l_index);
			}
			return l_result;
		}
	}
}
