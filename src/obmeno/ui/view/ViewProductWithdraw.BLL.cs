using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.info;

namespace obmeno.ui.view
{
	public partial class ViewProductWithdraw
	{
		internal partial class ProductWithdrawBLL
		{
			/// <summary>The account the requests are made under: the logged-in user's.</summary>
			protected DataRow m_serviceAccount
			{
				get
				{
					DataTable l_account = new DataTable("service_account");
					l_account.Columns.Add("acc_id", typeof(string));
					return l_account.Rows.Add(ClientInfo.CurrentLogonUser);
				}
			}

			/// <summary>
			/// Runs the back end's procedure ProductWithdraw.a_name: one with a ReturnValue parameter returns its rows
			/// (the query's conditions are the input parameters, without their "a_" prefix); one without is a statement.
			/// </summary>
			protected DataTable RunProcedure(string a_name, IDataParameter[] a_parameters)
			{
				ParameterRow l_parameters = new ParameterRow();
				bool l_returnsRows = false;
				foreach (IDataParameter l_parameter in a_parameters)
				{
					if (l_parameter.Direction == ParameterDirection.ReturnValue)
					{
						l_returnsRows = true;
						continue;
					}
					string l_name = l_parameter.ParameterName.StartsWith("a_") ? l_parameter.ParameterName.Substring(2) : l_parameter.ParameterName;
					l_parameters.addParameter(l_name, l_parameter.Value);
				}
				if (l_returnsRows)
				{
					return ClientInfo.CurrentDBEngine.retrieveTable("ProductWithdraw." + a_name, l_parameters);
				}
				Transaction l_transaction = new Transaction();
				l_transaction.addSqlStatement("ProductWithdraw." + a_name, l_parameters);
				ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
				return null;
			}

			/// <summary>The values of a_row as input parameters.</summary>
			protected IDataParameter[] ToIDataParameters(ParameterRow a_row)
			{
				List<IDataParameter> l_parameters = new List<IDataParameter>();
				foreach (string l_name in a_row.names)
				{
					l_parameters.Add(IBService.CreateParameter(l_name, DbType.Object, 0, a_row[l_name]));
				}
				return l_parameters.ToArray();
			}
		}
	}
}
