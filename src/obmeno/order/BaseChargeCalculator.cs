/*
 * Computes a trade charge, choosing the formula by exchange code, with rates from protected
 * getters that subclasses override and that return zero here.
 */
using System;
using lib.util;
using lib.service;
using System.Collections;
using obmeno.info;
using mts.cache;
using obmeno.cache;

namespace obmeno.order
{
	public class BaseChargeCalculator
	{
		public BaseChargeCalculator()
		{
		}

		protected virtual decimal getTradeCostRate(string a_exchange, string a_product)
		{
			return 0;
		}

		protected virtual decimal getTradeCostRate1(string a_exchange, string a_product)
		{
			return 0;
		}

		protected virtual decimal getCaccCommRate(string a_cacc)
		{
			return 0;
		}


		protected virtual decimal getCaccMinComm(string a_cacc)
		{
			return 0;
		}

		public decimal calcCharge(string a_site, string a_cacc, string a_bs, string a_exchange, string a_product_code, decimal a_price, decimal a_qty)
		{
			if( a_exchange == "SABLAEUAWAA=" )
			{
				// Each percentage term is rounded to two places on its own, so price 10, qty 100
				// and rate 0.2 give 2.00, and a minimum of 5 raises that commission to 5.
				return Math.Max(
					Library.round(a_price * a_qty * getCaccCommRate(a_cacc)/ 100, 2),
					getCaccMinComm(a_cacc))
					+ 
					Library.round(a_price * a_qty * getTradeCostRate(a_exchange, a_product_code)/ 100, 2)
					+
					Library.round(a_price * a_qty * getTradeCostRate1(a_exchange, a_product_code)/ 100, 2);
			}
			else if( a_exchange == "SABLAEYA" )
			{
				// The first two characters of the product code key a per-unit amount in the
				// account's cached remarks, and a shorter code makes Substring throw.
				string prod = a_product_code.Substring(0, 2);

				ICacheService cache = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);

				IDictionary remarks = cache.getCaccRemarks(a_cacc);
				return Library.round(Library.toDecimal(remarks[prod]) * a_qty, 2);
			}
			else
			{
				return 0;
			}
		}
	}
}
