namespace obmeno.pricefeed.Pelvodex
{
	public partial class MsgConstantsF
	{
		/// <summary>
		/// The field ids (as FIX.Fields, the numbers of the tables' comments) and the data type codes (those of MsgDataTypeF, by the
		/// content class typeLookup gives each) that the tables of MsgConstantsF are keyed by.
		/// </summary>
		public class MKDFeedField
		{
			#region Field ids
			public const int PROD_ID = FIX.Fields.PROD_ID;
			public const int MSG_REGD = FIX.Fields.MSG_REGD;
			public const int SYMBOL = FIX.Fields.SYMBOL;
			public const int SHORT_DESC = FIX.Fields.SHORT_DESC;
			public const int BID_REGD = FIX.Fields.BID_REGD;
			public const int ASK_REGD = FIX.Fields.ASK_REGD;
			public const int MKT_STATUS = FIX.Fields.MKT_STATUS;
			public const int ADJ_TM = FIX.Fields.ADJ_TM;
			public const int EXPDATE = FIX.Fields.EXPDATE;
			public const int SYMNUM = FIX.Fields.SYMNUM;
			public const int MAX_PRICE_LEVELS = FIX.Fields.MAX_PRICE_LEVELS;
			public const int SUBS_TYPE = FIX.Fields.SUBS_TYPE;
			public const int MST_TM_OFF = FIX.Fields.MST_TM_OFF;
			public const int RET_VALUE = FIX.Fields.RET_VALUE;
			public const int TEXT_MT = FIX.Fields.TEXT_MT;
			public const int ATTACHMENT = FIX.Fields.ATTACHMENT;
			public const int LINK = FIX.Fields.LINK;
			public const int BROKER = FIX.Fields.BROKER;
			public const int MAIL_ID = FIX.Fields.MAIL_ID;
			public const int UPGRADE = FIX.Fields.UPGRADE;
			public const int CTRL_TYPE = FIX.Fields.CTRL_TYPE;
			public const int URL = FIX.Fields.URL;
			public const int APP_TEMPL = FIX.Fields.APP_TEMPL;
			public const int APP_CONT = FIX.Fields.APP_CONT;
			public const int CSESS_ID = FIX.Fields.CSESS_ID;
			public const int TEAM = FIX.Fields.TEAM;
			public const int VIEW_DELY = FIX.Fields.VIEW_DELY;
			public const int XL_FOOTER = FIX.Fields.XL_FOOTER;
			public const int RM_HIDX = FIX.Fields.RM_HIDX;
			public const int EFF_ACTION = FIX.Fields.EFF_ACTION;
			public const int CLIENT_TYP = FIX.Fields.CLIENT_TYP;
			public const int PW_LIFETIME = FIX.Fields.PW_LIFETIME;
			public const int ASSOC_REQ = FIX.Fields.ASSOC_REQ;
			public const int TICK_TITLE = FIX.Fields.TICK_TITLE;
			public const int GREET_MSG1 = FIX.Fields.GREET_MSG1;
			public const int ASSOC_ID = FIX.Fields.ASSOC_ID;
			public const int ONLINE = FIX.Fields.ONLINE;
			public const int STYLE = FIX.Fields.STYLE;
			public const int TICKER = FIX.Fields.TICKER;
			public const int TOOLTIP = FIX.Fields.TOOLTIP;
			public const int TRANSACTION = FIX.Fields.TRANSACTION;
			public const int ORDERBOOK = FIX.Fields.ORDERBOOK;
			#endregion

			#region Data types
			public const int BOOL = (int)MsgDataTypeF.BYTE;
			public const int TYP = (int)MsgDataTypeF.SHORT;
			public const int ENUM = (int)MsgDataTypeF.USHORT;
			public const int INT = (int)MsgDataTypeF.INT;
			public const int UINT = (int)MsgDataTypeF.UINT;
			public const int LONG = (int)MsgDataTypeF.LONG;
			public const int ULONG = (int)MsgDataTypeF.ULONG;
			public const int TIMEHMS = (int)MsgDataTypeF.TM_HMS;
			public const int TIMEHM = (int)MsgDataTypeF.TM_HM;
			public const int INTERBDATE = (int)MsgDataTypeF.MTH_DATE;
			public const int UNIXDATE = (int)MsgDataTypeF.YR_MTH_D;
			public const int SLINE = (int)MsgDataTypeF.SLINE;
			public const int OLBKVIEW = (int)MsgDataTypeF.OLORD_BK_F;
			public const int FORDERBOOK = (int)MsgDataTypeF.ORD_BK_F;
			public const int TRANSDATA = (int)MsgDataTypeF.TRANS_F;
			#endregion
		}
	}
}
