using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using lib.info;

namespace lib.util
{
	/// <summary>
	/// Common helpers of the client: conversions, data row copies, messages, control helpers.
	/// </summary>
	public static class Library
	{
		public static bool debugMode = true;

		#region conversions
		public static bool isEmpty(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				return true;
			}
			if (a_value is string)
			{
				return ((string)a_value).Trim().Length == 0;
			}
			if (a_value is ICollection)
			{
				return ((ICollection)a_value).Count == 0;
			}
			return false;
		}

		public static string toString(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				return "";
			}
			return a_value.ToString();
		}

		public static string toNonZeroLengthString(object a_value)
		{
			string l_value = toString(a_value);
			return l_value.Length == 0 ? null : l_value;
		}

		public static decimal toDecimal(object a_value)
		{
			if (isEmpty(a_value))
			{
				return 0m;
			}
			if (a_value is decimal)
			{
				return (decimal)a_value;
			}
			if (a_value is string)
			{
				decimal l_result;
				string l_text = ((string)a_value).Replace(",", "").Trim();
				return decimal.TryParse(l_text, NumberStyles.Any, CultureInfo.InvariantCulture, out l_result) ? l_result : 0m;
			}
			if (a_value is bool)
			{
				return (bool)a_value ? 1m : 0m;
			}
			try
			{
				return Convert.ToDecimal(a_value, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return 0m;
			}
		}

		public static int toInt(object a_value)
		{
			return (int)Math.Truncate(toDecimal(a_value));
		}

		public static double toDouble(object a_value)
		{
			return (double)toDecimal(a_value);
		}

		public static DateTime toDateTime(object a_value)
		{
			if (isEmpty(a_value))
			{
				return DateTime.MinValue;
			}
			if (a_value is DateTime)
			{
				return (DateTime)a_value;
			}
			DateTime l_result;
			return DateTime.TryParse(a_value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out l_result) ? l_result : DateTime.MinValue;
		}

		public static decimal round(decimal a_value, int a_decimals)
		{
			return Math.Round(a_value, a_decimals, MidpointRounding.AwayFromZero);
		}

		public static string formatObject(object a_value, string a_format)
		{
			if (isEmpty(a_value))
			{
				return "";
			}
			IFormattable l_value = a_value as IFormattable;
			return l_value == null ? a_value.ToString() : l_value.ToString(a_format, null);
		}

		/// <summary>"1.5K", "2M", "3B" to a number.</summary>
		public static decimal fromShortFormString(string a_value)
		{
			if (isEmpty(a_value))
			{
				return 0m;
			}
			string l_value = a_value.Trim().ToUpper();
			decimal l_factor = 1m;
			switch (l_value[l_value.Length - 1])
			{
				case 'K': l_factor = 1000m; break;
				case 'M': l_factor = 1000000m; break;
				case 'B': l_factor = 1000000000m; break;
			}
			if (l_factor != 1m)
			{
				l_value = l_value.Substring(0, l_value.Length - 1);
			}
			return toDecimal(l_value) * l_factor;
		}

		public static decimal toDecimalFromShortFormString(string a_value)
		{
			return fromShortFormString(a_value);
		}

		public static string toShortFormString(decimal a_value)
		{
			decimal l_abs = Math.Abs(a_value);
			if (l_abs >= 1000000000m)
			{
				return round(a_value / 1000000000m, 3).ToString("0.###") + "B";
			}
			if (l_abs >= 1000000m)
			{
				return round(a_value / 1000000m, 3).ToString("0.###") + "M";
			}
			if (l_abs >= 1000m)
			{
				return round(a_value / 1000m, 3).ToString("0.###") + "K";
			}
			return a_value.ToString("0.###");
		}

		public static string padLeft(string a_value, int a_length, char a_char)
		{
			return toString(a_value).PadLeft(a_length, a_char);
		}

		public static string joinString(string a_separator, string a_first, string a_second)
		{
			if (isEmpty(a_first))
			{
				return toString(a_second);
			}
			if (isEmpty(a_second))
			{
				return a_first;
			}
			return a_first + a_separator + a_second;
		}

		public static bool isSameString(string a_first, string a_second)
		{
			return toString(a_first).Trim() == toString(a_second).Trim();
		}

		public static string trimString(string a_value, int a_length)
		{
			string l_value = toString(a_value);
			return l_value.Length > a_length ? l_value.Substring(0, a_length) : l_value;
		}

		public static string newGuid()
		{
			return Guid.NewGuid().ToString();
		}

		public static bool isBetweenTimePeriod(DateTime a_time, string a_period)
		{
			// a_period: "HH:mm-HH:mm[,HH:mm-HH:mm...]"
			if (isEmpty(a_period))
			{
				return false;
			}
			TimeSpan l_time = a_time.TimeOfDay;
			foreach (string l_range in a_period.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] l_parts = l_range.Split('-');
				TimeSpan l_from, l_to;
				if (l_parts.Length == 2 && TimeSpan.TryParse(l_parts[0].Trim(), out l_from) && TimeSpan.TryParse(l_parts[1].Trim(), out l_to)
					&& l_time >= l_from && l_time <= l_to)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region hashing and tokens
		/// <summary>The hash of the text, as a hexadecimal string.</summary>
		public static string hashString(string a_algorithm, string a_value)
		{
			using (HashAlgorithm l_hash = HashAlgorithm.Create(a_algorithm))
			{
				return toHexaDecimalString(l_hash.ComputeHash(Encoding.UTF8.GetBytes(a_value)));
			}
		}

		public static string toHexaDecimalString(byte[] a_bytes)
		{
			StringBuilder l_result = new StringBuilder();
			foreach (byte l_byte in a_bytes)
			{
				l_result.Append(l_byte.ToString("x2"));
			}
			return l_result.ToString();
		}

		public static string createValidToken(DateTime a_time, string a_value)
		{
			return hashString("SHA256", a_time.ToString("yyyyMMddHH") + ":" + a_value);
		}
		#endregion

		#region serialization
		public static string toXml(object a_object)
		{
			XmlSerializer l_serializer = new XmlSerializer(a_object.GetType());
			using (StringWriter l_writer = new StringWriter())
			{
				l_serializer.Serialize(l_writer, a_object);
				return l_writer.ToString();
			}
		}

		public static object readObjectFromXml(string a_xml, Type a_type, object a_default)
		{
			if (isEmpty(a_xml))
			{
				return a_default;
			}
			try
			{
				using (StringReader l_reader = new StringReader(a_xml))
				{
					return new XmlSerializer(a_type).Deserialize(l_reader);
				}
			}
			catch (Exception)
			{
				return a_default;
			}
		}

		public static object cloneObject(object a_object)
		{
			if (a_object == null)
			{
				return null;
			}
			BinaryFormatter l_formatter = new BinaryFormatter();
			using (MemoryStream l_stream = new MemoryStream())
			{
				l_formatter.Serialize(l_stream, a_object);
				l_stream.Position = 0;
				return l_formatter.Deserialize(l_stream);
			}
		}

		public static void writeBinaryFile(string a_file, byte[] a_data)
		{
			File.WriteAllBytes(a_file, a_data);
		}

		/// <summary>The first table of a data set read from XML (with or without its schema).</summary>
		public static DataTable getDataTableFromFileStream(Stream a_stream)
		{
			DataSet l_dataSet = new DataSet();
			l_dataSet.ReadXml(a_stream);
			return l_dataSet.Tables.Count == 0 ? new DataTable() : l_dataSet.Tables[0];
		}
		#endregion

		#region types
		public static Type getType(string a_className)
		{
			if (isEmpty(a_className))
			{
				return null;
			}
			return findType(a_className);
		}

		public static Type findType(string a_className)
		{
			if (isEmpty(a_className))
			{
				return null;
			}
			Type l_type = Type.GetType(a_className);
			if (l_type != null)
			{
				return l_type;
			}
			foreach (Assembly l_assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				l_type = l_assembly.GetType(a_className);
				if (l_type != null)
				{
					return l_type;
				}
			}
			return null;
		}
		#endregion

		#region data rows
		public static void copyDataRow(DataRow a_source, DataRow a_destination)
		{
			copyDataRow(a_source, a_destination, null, null);
		}

		public static void copyDataRow(DataRow a_source, DataRow a_destination, string a_includeColumns)
		{
			copyDataRow(a_source, a_destination, a_includeColumns, null);
		}

		/// <summary>Copies the columns of the same name; a_includeColumns / a_excludeColumns are comma lists (null = all / none).</summary>
		public static void copyDataRow(DataRow a_source, DataRow a_destination, string a_includeColumns, string a_excludeColumns)
		{
			List<string> l_include = splitColumns(a_includeColumns);
			List<string> l_exclude = splitColumns(a_excludeColumns);
			foreach (DataColumn l_column in a_destination.Table.Columns)
			{
				string l_name = l_column.ColumnName;
				if ((l_include != null && !l_include.Contains(l_name.ToLower())) || (l_exclude != null && l_exclude.Contains(l_name.ToLower())))
				{
					continue;
				}
				if (!a_source.Table.Columns.Contains(l_name) || l_column.ReadOnly)
				{
					continue;
				}
				a_destination[l_name] = a_source[l_name];
			}
		}

		private static List<string> splitColumns(string a_columns)
		{
			if (isEmpty(a_columns))
			{
				return null;
			}
			List<string> l_result = new List<string>();
			foreach (string l_column in a_columns.Split(','))
			{
				l_result.Add(l_column.Trim().ToLower());
			}
			return l_result;
		}

		public static void deleteAllDataRow(DataTable a_table)
		{
			foreach (DataRow l_row in a_table.Select())
			{
				l_row.Delete();
			}
		}

		/// <summary>Writes each row of the table, column by column, to the debug output.</summary>
		public static void displayAllValues(DataTable a_table)
		{
			foreach (DataRow l_row in a_table.Rows)
			{
				StringBuilder l_text = new StringBuilder();
				foreach (DataColumn l_column in a_table.Columns)
				{
					l_text.Append(l_column.ColumnName).Append('=').Append(l_row[l_column]).Append("; ");
				}
				debugOut(typeof(Library), l_text.ToString());
			}
		}

		public static void setDataRowFieldNull(DataRow a_row, string a_columns)
		{
			foreach (string l_column in splitColumns(a_columns) ?? new List<string>())
			{
				a_row[l_column] = DBNull.Value;
			}
		}
		#endregion

		#region settings
		/// <summary>An application setting (appSettings of obmeno.exe.config), null when not set.</summary>
		public static string getApplicationSetting(string a_key)
		{
			return ClientInfo.getSetting(a_key);
		}
		#endregion

		#region messages
		public static string msg(string a_language, string a_key, params object[] a_args)
		{
			string l_text = findMsg(a_language, a_key);
			if (l_text == null)
			{
				l_text = a_key;
			}
			if (a_args == null || a_args.Length == 0)
			{
				return l_text;
			}
			// an argument "=key" stands for the message of key, as in designer texts; a place the
			// caller gives no value for stays empty (callers of one key pass one value or two)
			int l_places = 0;
			foreach (System.Text.RegularExpressions.Match l_place in System.Text.RegularExpressions.Regex.Matches(l_text, @"\{(\d+)"))
			{
				l_places = Math.Max(l_places, int.Parse(l_place.Groups[1].Value) + 1);
			}
			object[] l_args = new object[Math.Max(l_places, a_args.Length)];
			for (int i = 0; i < l_args.Length; i++)
			{
				l_args[i] = i < a_args.Length ? a_args[i] : "";
			}
			for (int i = 0; i < l_args.Length; i++)
			{
				string l_arg = l_args[i] as string;
				if (l_arg != null && l_arg.StartsWith("="))
				{
					l_args[i] = msg(a_language, l_arg.Substring(1));
				}
			}
			return string.Format(l_text, l_args);
		}

		/// <summary>The message text of a key in a language, null when there is none.</summary>
		public static string findMsg(string a_language, string a_key)
		{
			return ClientInfo.findMessage(a_language, a_key);
		}

		/// <summary>Replaces each [key] of the text with its message.</summary>
		public static string getLocalizedString(string a_language, string a_text)
		{
			if (isEmpty(a_text))
			{
				return a_text;
			}
			StringBuilder l_result = new StringBuilder();
			int l_pos = 0;
			while (l_pos < a_text.Length)
			{
				int l_start = a_text.IndexOf('[', l_pos);
				int l_end = l_start < 0 ? -1 : a_text.IndexOf(']', l_start);
				if (l_end < 0)
				{
					l_result.Append(a_text.Substring(l_pos));
					break;
				}
				l_result.Append(a_text, l_pos, l_start - l_pos);
				l_result.Append(msg(a_language, a_text.Substring(l_start + 1, l_end - l_start - 1)));
				l_pos = l_end + 1;
			}
			return l_result.ToString();
		}

		public static void debugOut(object a_sender, object a_message, params object[] a_args)
		{
			if (!debugMode)
			{
				return;
			}
			StringBuilder l_text = new StringBuilder();
			l_text.Append(a_sender == null ? "" : (a_sender is Type ? ((Type)a_sender).Name : a_sender.GetType().Name)).Append(": ").Append(a_message);
			if (a_args != null)
			{
				foreach (object l_arg in a_args)
				{
					l_text.Append(' ').Append(l_arg);
				}
			}
			Trace.WriteLine(l_text.ToString());
		}

		/// <summary>Writes every column of the row with its value (debugOut).</summary>
		public static void displayAllValues(DataRow a_row)
		{
			if (a_row == null)
			{
				return;
			}
			foreach (DataColumn l_col in a_row.Table.Columns)
			{
				debugOut(typeof(Library), l_col.ColumnName + " = " + a_row[l_col]);
			}
		}

		public static void errHandle(object a_sender, Exception a_exception)
		{
			debugOut(a_sender, a_exception);
			MessageBox.Show(getExceptionMessage(a_exception), ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static string getExceptionMessage(Exception a_exception)
		{
			while (a_exception is TargetInvocationException && a_exception.InnerException != null)
			{
				a_exception = a_exception.InnerException;
			}
			return a_exception.Message;
		}
		#endregion

		#region keys
		public static string keyCodeToText(Keys a_key)
		{
			return a_key == Keys.None ? "" : new KeysConverter().ConvertToInvariantString(a_key);
		}

		public static Keys keyTextToCode(string a_text)
		{
			if (isEmpty(a_text))
			{
				return Keys.None;
			}
			try
			{
				return (Keys)new KeysConverter().ConvertFromInvariantString(a_text);
			}
			catch (Exception)
			{
				return Keys.None;
			}
		}
		#endregion

		#region controls
		/// <summary>Enables or disables every control (in depth) whose Tag holds the tag.</summary>
		public static void setControlsEnabled(Control a_parent, string a_tag, bool a_enabled)
		{
			foreach (Control l_control in findControlsByTag(a_parent, a_tag))
			{
				l_control.Enabled = a_enabled;
			}
		}

		public static void setControlsVisible(Control a_parent, string a_tag, bool a_visible)
		{
			foreach (Control l_control in findControlsByTag(a_parent, a_tag))
			{
				l_control.Visible = a_visible;
			}
		}

		public static void setControlsContextMenu(Control a_parent, string a_tag, ContextMenuStrip a_menu)
		{
			foreach (Control l_control in findControlsByTag(a_parent, a_tag))
			{
				l_control.ContextMenuStrip = a_menu;
			}
		}

		/// <summary>Gives the controls of the tag (every control under a_parent when a_tag is null) the context menu.</summary>
		public static void setControlsContextMenu(Control a_parent, string a_tag, ContextMenu a_menu)
		{
			List<Control> l_controls = a_tag == null ? findControls(a_parent) : findControlsByTag(a_parent, a_tag);
			foreach (Control l_control in l_controls)
			{
				l_control.ContextMenu = a_menu;
			}
		}

		private static List<Control> findControls(Control a_parent)
		{
			List<Control> l_result = new List<Control>();
			foreach (Control l_control in a_parent.Controls)
			{
				l_result.Add(l_control);
				l_result.AddRange(findControls(l_control));
			}
			return l_result;
		}

		public static List<Control> findControlsByTag(Control a_parent, string a_tag)
		{
			List<Control> l_result = new List<Control>();
			foreach (Control l_control in a_parent.Controls)
			{
				string l_tag = toString(l_control.Tag);
				if (Array.IndexOf(l_tag.Split(',', ' ', ';'), a_tag) >= 0)
				{
					l_result.Add(l_control);
				}
				l_result.AddRange(findControlsByTag(l_control, a_tag));
			}
			return l_result;
		}
		#endregion

		#region join
		/// <summary>Appends the text to the builder, after the separator when the builder is not empty.</summary>
		public static void joinString(StringBuilder a_sb, string a_separator, string a_text)
		{
			if (a_sb.Length > 0)
			{
				a_sb.Append(a_separator);
			}
			a_sb.Append(a_text);
		}
		#endregion

		#region font and colour text
		/// <summary>A font from its invariant FontConverter text (e.g. "Arial, 9pt"); a_default for an empty or unreadable text.</summary>
		public static System.Drawing.Font convertStringToFont(string a_text, System.Drawing.Font a_default)
		{
			if (isEmpty(a_text))
			{
				return a_default;
			}
			try
			{
				return (new System.Drawing.FontConverter().ConvertFromInvariantString(a_text) as System.Drawing.Font) ?? a_default;
			}
			catch (ArgumentException)
			{
				return a_default;
			}
		}

		public static string convertFontToString(System.Drawing.Font a_font)
		{
			return a_font == null ? "" : new System.Drawing.FontConverter().ConvertToInvariantString(a_font);
		}

		/// <summary>A colour from its ARGB text in hex (e.g. "ff0000ff"), else from its name; a_default for an empty or unknown text.</summary>
		public static System.Drawing.Color convertStringToColor(string a_text, System.Drawing.Color a_default)
		{
			if (isEmpty(a_text))
			{
				return a_default;
			}
			int l_argb;
			if (int.TryParse(a_text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out l_argb))
			{
				return System.Drawing.Color.FromArgb(l_argb);
			}
			System.Drawing.Color l_color = System.Drawing.Color.FromName(a_text);
			return l_color.IsKnownColor ? l_color : a_default;
		}

		public static string convertColorToString(System.Drawing.Color a_color)
		{
			return a_color.ToArgb().ToString("x8", System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		#region mail
		/// <summary>
		/// Sends a mail through the SMTP host a_smtp ("name" or "name:port"); a_userAndPassword
		/// ("user:password") logs on to it when given, a_securityMode "SSL" or "TLS" asks for an
		/// encrypted connection.
		/// </summary>
		public static void sendEmail(string a_smtp, string a_userAndPassword, string a_securityMode, System.Net.Mail.MailMessage a_mail)
		{
			if (isEmpty(a_smtp))
			{
				throw new lib.exception.AppException("Error.SMTPNotSet");
			}
			int l_colon = a_smtp.LastIndexOf(':');
			System.Net.Mail.SmtpClient l_client = l_colon < 0
				? new System.Net.Mail.SmtpClient(a_smtp)
				: new System.Net.Mail.SmtpClient(a_smtp.Substring(0, l_colon), toInt(a_smtp.Substring(l_colon + 1)));
			using (l_client)
			{
				if (!isEmpty(a_userAndPassword))
				{
					int l_sep = a_userAndPassword.IndexOf(':');
					l_client.Credentials = l_sep < 0
						? new System.Net.NetworkCredential(a_userAndPassword, "")
						: new System.Net.NetworkCredential(a_userAndPassword.Substring(0, l_sep), a_userAndPassword.Substring(l_sep + 1));
				}
				l_client.EnableSsl = a_securityMode == "SSL" || a_securityMode == "TLS";
				l_client.Send(a_mail);
			}
		}
		#endregion
	}
}
