using System;
using lib.info;
using lib.service;

namespace mts.core.global
{
	/// <summary>
	/// The order entry side of the trading system.
	/// </summary>
	public class FrontEnd
	{
		/// <summary>
		/// A new order id from the server's ORDER sequence, the one the trading engine numbers its orders
		/// from, in the form of its ids (O000123) after the prefix.
		/// </summary>
		public string generateOrderId(string a_prefix)
		{
			ISeqGenerator l_generator = (ISeqGenerator)ObjectRepository.getServerService(ServiceNames.SEQ_GENERATOR);
			return a_prefix + "O" + l_generator.getNextKey("ORDER").ToString("000000");
		}
	}
}
