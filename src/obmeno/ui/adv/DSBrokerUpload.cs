using System;
using System.Data;

namespace obmeno.ui.adv
{
	/// <summary>
	/// The data set of a broker file upload; TABLE_EXECTRD names the table of executed trades read
	/// from the file.
	/// </summary>
	public class DSBrokerUpload : DataSet
	{
		public const string TABLE_EXECTRD = "exec_trd";
	}
}
