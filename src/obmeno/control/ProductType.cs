using obmeno.services;

namespace obmeno.control
{
	/// <summary>
	/// The product types and sub-types of the code table PRODUCT_TYPE (DataList).
	/// </summary>
	public class ProductType
	{
		/// <summary>The description of the type code, else the code itself.</summary>
		public static string description(string a_type)
		{
			return DataList.getInstance().getDescription("PRODUCT_TYPE", a_type);
		}
	}
}
