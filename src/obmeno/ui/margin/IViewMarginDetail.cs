using System;
using System.Data;

namespace obmeno.ui.margin
{
	/// <summary>
	/// A page of the margin calculator (orders or portfolio) holding the rows the margin is calculated on.
	/// </summary>
	public interface IViewMarginDetail
	{
		IViewMarginCalculator ViewMarginCalculator { get; set; }

		void setData(DataTable a_table);

		DataTable getData();

		void deleteSelected();
	}
}
