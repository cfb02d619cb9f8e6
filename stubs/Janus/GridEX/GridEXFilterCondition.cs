// Stand-in for the Janus GridEX control, written for this project: a filter condition on a column,
// or (with Conditions) a group of them; the grid turns it into a row filter of its data view.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	public class GridEXFilterCondition
	{
		private List<GridEXFilterCondition> m_conditions = new List<GridEXFilterCondition>();

		public GridEXFilterCondition()
		{
		}

		public GridEXFilterCondition(GridEXColumn a_column, ConditionOperator a_operator, object a_value1)
		{
			Column = a_column;
			ConditionOperator = a_operator;
			Value1 = a_value1;
		}

		public GridEXColumn Column { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }

		public List<GridEXFilterCondition> Conditions
		{
			get { return m_conditions; }
		}

		/// <summary>The condition as a DataView row filter expression ("" when it has no column).</summary>
		internal string toFilterExpression()
		{
			if (Column == null)
			{
				List<string> l_parts = new List<string>();
				foreach (GridEXFilterCondition l_condition in m_conditions)
				{
					string l_expression = l_condition.toFilterExpression();
					if (l_expression.Length > 0)
					{
						l_parts.Add("(" + l_expression + ")");
					}
				}
				return string.Join(" AND ", l_parts.ToArray());
			}
			string l_field = "[" + (Column.DataMember ?? Column.Key).Replace("]", "\\]") + "]";
			string l_value = literal(Value1);
			switch (ConditionOperator)
			{
				case ConditionOperator.IsEmpty:
					return l_field + " IS NULL OR Convert(" + l_field + ", 'System.String') = ''";
				case ConditionOperator.NotIsEmpty:
					return l_field + " IS NOT NULL AND Convert(" + l_field + ", 'System.String') <> ''";
				case ConditionOperator.NotEqual:
					return l_field + " <> " + l_value;
				case ConditionOperator.GreaterThan:
					return l_field + " > " + l_value;
				case ConditionOperator.LessThan:
					return l_field + " < " + l_value;
				case ConditionOperator.Contains:
					return "Convert(" + l_field + ", 'System.String') LIKE '%" + escape(Convert.ToString(Value1)) + "%'";
				case ConditionOperator.BeginsWith:
					return "Convert(" + l_field + ", 'System.String') LIKE '" + escape(Convert.ToString(Value1)) + "%'";
				default:
					return l_field + " = " + l_value;
			}
		}

		private static string literal(object a_value)
		{
			if (a_value == null || a_value is DBNull)
			{
				return "NULL";
			}
			if (a_value is string || a_value is char)
			{
				return "'" + a_value.ToString().Replace("'", "''") + "'";
			}
			if (a_value is DateTime)
			{
				return "#" + ((DateTime)a_value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
			}
			if (a_value is bool)
			{
				return ((bool)a_value) ? "true" : "false";
			}
			return Convert.ToString(a_value, CultureInfo.InvariantCulture);
		}

		private static string escape(string a_text)
		{
			return (a_text ?? "").Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
		}

		public override string ToString()
		{
			if (Column == null)
			{
				return string.Join(" AND ", m_conditions.ConvertAll(c => c.ToString()).ToArray());
			}
			return "[" + Column.Key + "] " + ConditionOperator + " " + Convert.ToString(Value1);
		}
	}
}
