using System;
using System.ComponentModel;

namespace obmeno.finance.options
{
	/// <summary>
	/// Licence check of the option pricing classes. Each class builds one, with its own product
	/// number and its type, in its constructor and before every calculation (payUp); the check
	/// throws when the product is not licensed, so an unlicensed caller gets no instance and no
	/// result.
	/// This build holds no licence for any of these products and no means to validate one, so
	/// the check always refuses.
	/// </summary>
	public class LicenseCheck
	{
		#region Constructor
		/// <summary>
		/// Checks the licence of product a_product for the type a_type; throws
		/// System.ComponentModel.LicenseException when it is not licensed.
		/// </summary>
		public LicenseCheck(int a_product, Type a_type)
		{
			throw new LicenseException(a_type, null,
				"No valid licence for product " + a_product + " (" + a_type.FullName + ").");
		}
		#endregion
	}
}
