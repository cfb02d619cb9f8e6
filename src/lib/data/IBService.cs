using System.Data;
using System.Data.SqlClient;

namespace lib.data
{
	/// <summary>The parameters of the back end's procedures.</summary>
	public class IBService
	{
		/// <summary>A parameter of a_direction (a ReturnValue parameter names what the procedure returns: its rows).</summary>
		public static IDataParameter CreateParameter(string a_name, ParameterDirection a_direction, DbType a_type)
		{
			SqlParameter l_parameter = new SqlParameter();
			l_parameter.ParameterName = a_name;
			l_parameter.Direction = a_direction;
			l_parameter.DbType = a_type;
			return l_parameter;
		}

		/// <summary>An input parameter with its value.</summary>
		public static IDataParameter CreateParameter(string a_name, DbType a_type, int a_size, object a_value)
		{
			SqlParameter l_parameter = new SqlParameter();
			l_parameter.ParameterName = a_name;
			l_parameter.DbType = a_type;
			l_parameter.Size = a_size;
			l_parameter.Value = a_value ?? System.DBNull.Value;
			return l_parameter;
		}
	}
}
