namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Field ids and message tags of the feed's field messages (MsgConstantsF). The field ids are the numbers its tables' comments give;
	/// the tags of PROD_ID, LINK, CSESS_ID, RET_VALUE, TEXT_MT, ATTACHMENT, SYMBOL, SHORT_DESC and MAIL_ID are those of MsgConstants.TagFieldMap (BASIC);
	/// no file gives the other tags: they are the project's own, 1000 above the field id.
	/// </summary>
	public class FIX
	{
		public class Fields
		{
			public const int PROD_ID = 1;
			public const int MSG_REGD = 2;
			public const int SYMBOL = 3;
			public const int SHORT_DESC = 4;
			public const int BID_REGD = 7;
			public const int ASK_REGD = 8;
			public const int MKT_STATUS = 10;
			public const int ADJ_TM = 11;
			public const int EXPDATE = 12;
			public const int SYMNUM = 13;
			public const int MAX_PRICE_LEVELS = 16;
			public const int SUBS_TYPE = 17;
			public const int MST_TM_OFF = 18;
			public const int RET_VALUE = 21;
			public const int TEXT_MT = 22;
			public const int ATTACHMENT = 23;
			public const int LINK = 24;
			public const int BROKER = 25;
			public const int MAIL_ID = 26;
			public const int UPGRADE = 36;
			public const int CTRL_TYPE = 60;
			public const int URL = 63;
			public const int APP_TEMPL = 64;
			public const int APP_CONT = 65;
			public const int CSESS_ID = 66;
			public const int TEAM = 75;
			public const int VIEW_DELY = 143;
			public const int XL_FOOTER = 145;
			public const int RM_HIDX = 147;
			public const int EFF_ACTION = 154;
			public const int CLIENT_TYP = 165;
			public const int PW_LIFETIME = 166;
			public const int ASSOC_REQ = 167;
			public const int TICK_TITLE = 207;
			public const int GREET_MSG1 = 210;
			public const int ASSOC_ID = 211;
			public const int ONLINE = 229;
			public const int STYLE = 230;
			public const int TICKER = 231;
			public const int TOOLTIP = 233;
			public const int TRANSACTION = 238;
			public const int ORDERBOOK = 239;
		}

		public class MsgTag
		{
			public const int PROD_ID = 1;
			public const int MSG_REGD = 1002;
			public const int SYMBOL = 7;
			public const int SHORT_DESC = 8;
			public const int BID_REGD = 1007;
			public const int ASK_REGD = 1008;
			public const int MKT_STATUS = 1010;
			public const int ADJ_TM = 1011;
			public const int EXPDATE = 1012;
			public const int SYMNUM = 1013;
			public const int MAX_PRICE_LEVELS = 1016;
			public const int SUBS_TYPE = 1017;
			public const int MST_TM_OFF = 1018;
			public const int RET_VALUE = 4;
			public const int TEXT_MT = 5;
			public const int ATTACHMENT = 6;
			public const int LINK = 2;
			public const int BROKER = 1025;
			public const int MAIL_ID = 9;
			public const int UPGRADE = 1036;
			public const int CTRL_TYPE = 1060;
			public const int URL = 1063;
			public const int APP_TEMPL = 1064;
			public const int APP_CONT = 1065;
			public const int CSESS_ID = 3;
			public const int TEAM = 1075;
			public const int VIEW_DELY = 1143;
			public const int XL_FOOTER = 1145;
			public const int RM_HIDX = 1147;
			public const int EFF_ACTION = 1154;
			public const int CLIENT_TYP = 1165;
			public const int PW_LIFETIME = 1166;
			public const int ASSOC_REQ = 1167;
			public const int TICK_TITLE = 1207;
			public const int GREET_MSG1 = 1210;
			public const int ASSOC_ID = 1211;
			public const int ONLINE = 1229;
			public const int STYLE = 1230;
			public const int TICKER = 1231;
			public const int TOOLTIP = 1233;
			public const int TRANSACTION = 1238;
			public const int ORDERBOOK = 1239;
		}
	}
}
