using System;
using System.Globalization;
using System.Text;

using lib.exception;

namespace obmeno.order
{
	/// <summary>
	/// The hold/release condition of an order (column hold_release_condition), kept as text: the
	/// condition code first, then name=value pairs, e.g. "OCO hold=Y op=&gt;= trigger=62.5 stop=62.4".
	/// The order screens show the text as it is.
	/// </summary>
	public class OrderCondition
	{
		#region fields
		public string conditionCode = "";
		public string holdFlag = "";
		/// <summary>How the market price compares to the trigger price (&gt;= for a buy, &lt;= for a sell).</summary>
		public string compareOperator = "";
		public decimal triggerPrice;
		public decimal stopPrice;
		#endregion

		#region condition panel fields
		/// <summary>Condition codes whose validity is always the day (outside the chart view).</summary>
		public const string CODE_B230MC = "B230MC";
		public const string CODE_BPOSMC = "BPOSMC";

		/// <summary>How the trigger price is given.</summary>
		public class PriceTypes
		{
			public const string COMMON = "COMMON";
		}

		/// <summary>Whether a quantity is given (NUMERIC) or not (NONE).</summary>
		public class QuantityType
		{
			public const string NONE = "0";
			public const string NUMERIC = "1";
		}

		public string PriceType;
		/// <summary>The compare code of the trigger: CGIC (rises to), CLIC (falls to), CRIC.</summary>
		public string RefreshSide;
		public decimal ConditionPrice;
		public decimal ConditionQty;
		public string ConditionQtyType;
		public decimal MaxUnfilledQty;
		public string OrderQtyType;
		public string OrderCondCode;
		public string OrderCondCd;
		public string ConditionValidity;
		public string OrderValidity;
		public decimal BasePrice;
		public string ConditionDate;
		public string OrderDate;
		public string ConditionTime;
		public string OrderTime;
		public string ConditionExpiryDate;
		public string OrderExpiryDate;
		#endregion

		#region SP condition panel fields
		/// <summary>The condition codes of the SP order input (the code that starts the condition text).</summary>
		public const string Normal = "N";
		public const string TimeToSend = "TTS";
		public const string BullAndBear = "BB";
		public const string EnhanoceStop = "ES";
		public const string OneCancelOther = "OCO";

		/// <summary>At auction, released at the stop price (ao=Y).</summary>
		public bool AO;
		public decimal Profit;
		public decimal Loss;
		/// <summary>Bull (Y) or bear side of a bull/bear condition (bull=).</summary>
		public bool Bullish;
		/// <summary>The trailing amount of a stop (trail=); Tolarance is set when one is given.</summary>
		public decimal TrailingStop;
		public bool Tolarance;
		/// <summary>The time to send (release=hhmmss) and the minutes the order lives after it (life=).</summary>
		public string HoldReleaseTime = "";
		public int Lifetime;
		/// <summary>Follows the global order period (follow=Y) instead of its own times.</summary>
		public bool FollowSched;

		public decimal StopPrice
		{
			get { return stopPrice; }
		}
		#endregion

		#region constructor
		public OrderCondition()
		{
		}

		/// <summary>Reads the condition text of an order; an empty text gives an empty condition.</summary>
		public OrderCondition(string a_condition)
		{
			if (a_condition == null)
			{
				return;
			}
			foreach (string l_token in a_condition.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int l_pos = l_token.IndexOf('=', 1);
				if (l_pos < 0)
				{
					conditionCode = l_token;
					continue;
				}
				string l_value = l_token.Substring(l_pos + 1);
				switch (l_token.Substring(0, l_pos))
				{
					case "hold":
						holdFlag = l_value;
						break;
					case "op":
						compareOperator = l_value;
						break;
					case "trigger":
						triggerPrice = decimal.Parse(l_value, CultureInfo.InvariantCulture);
						break;
					case "stop":
						stopPrice = decimal.Parse(l_value, CultureInfo.InvariantCulture);
						break;
					case "ao":
						AO = l_value == "Y";
						break;
					case "profit":
						Profit = decimal.Parse(l_value, CultureInfo.InvariantCulture);
						break;
					case "loss":
						Loss = decimal.Parse(l_value, CultureInfo.InvariantCulture);
						break;
					case "bull":
						Bullish = l_value == "Y";
						break;
					case "trail":
						TrailingStop = decimal.Parse(l_value, CultureInfo.InvariantCulture);
						Tolarance = true;
						break;
					case "oco":
						ConditionPrice = decimal.Parse(l_value, CultureInfo.InvariantCulture);
						break;
					case "release":
						HoldReleaseTime = l_value;
						break;
					case "life":
						Lifetime = int.Parse(l_value, CultureInfo.InvariantCulture);
						break;
					case "follow":
						FollowSched = l_value == "Y";
						break;
				}
			}
		}
		#endregion

		#region public method
		/// <summary>The condition code of a condition text ("OCO" ...), empty when it has none.</summary>
		public static string getConditionCode(string a_condition)
		{
			return new OrderCondition(a_condition).conditionCode;
		}

		/// <summary>HoldFlag.OnHold while the order waits for its condition, else the flag set or empty.</summary>
		public string getHoldFlag()
		{
			return holdFlag;
		}

		/// <summary>A buy is released when the market rises to the trigger price, a sell when it falls to it.</summary>
		public void resetCompareOperator(string a_bs)
		{
			compareOperator = a_bs == BSFlag.Buy ? ">=" : "<=";
		}

		/// <summary>
		/// Refuses a trigger price on the wrong side of the order price: above it for a buy, below it
		/// for a sell, by more than a_tolerance.
		/// </summary>
		public void validateCondition(string a_bs, decimal a_price, decimal a_tolerance)
		{
			if (triggerPrice == 0 || a_price == 0)
			{
				return;
			}
			if (a_bs == BSFlag.Buy ? triggerPrice > a_price + a_tolerance : triggerPrice < a_price - a_tolerance)
			{
				throw new AppException("Error.InvalidTriggerPrice", triggerPrice.ToString(CultureInfo.InvariantCulture), a_price.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>The condition text to store in hold_release_condition.</summary>
		public string getCondition()
		{
			StringBuilder l_text = new StringBuilder(conditionCode);
			append(l_text, "hold", holdFlag);
			append(l_text, "op", compareOperator);
			if (triggerPrice != 0)
			{
				append(l_text, "trigger", triggerPrice.ToString(CultureInfo.InvariantCulture));
			}
			if (stopPrice != 0)
			{
				append(l_text, "stop", stopPrice.ToString(CultureInfo.InvariantCulture));
			}
			if (Profit != 0)
			{
				append(l_text, "profit", Profit.ToString(CultureInfo.InvariantCulture));
			}
			if (TrailingStop != 0)
			{
				append(l_text, "trail", TrailingStop.ToString(CultureInfo.InvariantCulture));
			}
			return l_text.ToString();
		}
		#endregion

		#region private method
		private static void append(StringBuilder a_text, string a_name, string a_value)
		{
			if (string.IsNullOrEmpty(a_value))
			{
				return;
			}
			if (a_text.Length > 0)
			{
				a_text.Append(' ');
			}
			a_text.Append(a_name).Append('=').Append(a_value);
		}
		#endregion

		/// <summary>The condition text of the panels (OrderCondCd), also written to the debug output.</summary>
		public string Serialize()
		{
			lib.util.Library.debugOut(this, "OrderCondCd=" + OrderCondCd);
			return OrderCondCd;
		}
	}
}
