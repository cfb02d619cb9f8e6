using System;
using System.Drawing;

namespace lib.ui.control
{
	/// <summary>
	/// The colours the views give grid rows and cells by meaning.
	/// </summary>
	public class UIColor
	{
		/// <summary>Every other grid row.</summary>
		public static Color GridAlterRow
		{
			get { return Color.FromArgb(240, 245, 255); }
		}

		/// <summary>A value the user is not entitled to, shown white on this colour.</summary>
		public static Color Unentitlement
		{
			get { return Color.Firebrick; }
		}

		public static Color TransactionRecordProcessed
		{
			get { return Color.FromArgb(220, 245, 220); }
		}

		public static Color TransactionRecordCancelled
		{
			get { return Color.FromArgb(225, 225, 225); }
		}

		public static Color TransactionRecordPending
		{
			get { return Color.FromArgb(255, 250, 210); }
		}
	}
}
