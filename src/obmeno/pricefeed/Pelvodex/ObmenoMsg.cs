/*
 * Defines an envelope for a text price-feed message (TxtMessage, holding a size, type, key and
 * body) and a family of bodies derived from TxtMsgBody, whose virtual loadFromStringData, toStr
 * and addContent are overridden per message kind. Update, response, registration, unregistration
 * and snapshot-request bodies form inheritance chains, so later classes reuse earlier fields and
 * constructors. ProductCode pairs an exchange with an item and renders them as one colon-joined
 * string, and several bodies key their contents by it.
 */
using System;
using lib.util;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    public class ReTransErr : ReTrans
    {
        /// <summary>
        /// A const, so its value is copied into calling code when that code is compiled rather than
        /// read at run time.
        /// </summary>
        public const ushort numMsg = 0;
    }

    public class ProductCode
    {
        string exchange = null;
        string itemcode = null;

        public ProductCode() { }
        public ProductCode(string a_exch, string a_item) { }
        public string getExchange() { return exchange; }
        public string getItem() { return itemcode; }

        public ProductCode(string a_fullcode)
        {
            
        }

        /// <summary>
        /// Joins the two parts with a colon, e.g. exchange "X" and item "Y" give "X:Y"; C# treats
        /// null operands of string + as empty, so with both fields null the result is ":".
        /// </summary>
        public string FullCode
        {
            get { return exchange + ":" + itemcode; }
        }
    }

/*
 * Txt message format
 * msg-size|msgType=?|msgUUID=?|msg-body
 * where 
 * msg-size (uint32, 4bytes)
 * msgType - i.e. =U (update)
 * msgUUID - i.e. =10225558|1112563|55666
 * body - depends on msg-type
 * 
 * */

    public class TxtMessage
    {
        uint _msgSize;
        string _msgType;
        string _msgKey;
        /// <summary>
        /// Shared by every instance: the separators the format above uses between a header name and
        /// its value and between fields.
        /// </summary>
        static char[] typeSep = { '=' };
        static char[] keySep = { '|' };
        /// <summary>
        /// Body whose concrete subclass determines how its text is loaded and rendered.
        /// </summary>
        TxtMsgBody _msgBody;

        public TxtMessage() { }

        public TxtMessage(byte[] a_body) { }

        public TxtMessage(TxtMsgBody a_body, string a_key) { }

        public uint msgSize
        {
            get { return _msgSize; }
            set { _msgSize = value; }
        }

        public string msgKey
        {
            get { return _msgKey; }
            set { _msgKey = value; }
        }

        public string msgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }

        public TxtMsgBody msgBody
        {
            get { return _msgBody; }
            set { _msgBody = value; }
        }

        public void loadFromByteArray(byte[] a_body, bool header = false)
        {
            
        }

        private void SetBody(string a_string) { }

        public string getFullMsg()
        {
            return null;
        }

        public byte[] toByte() { return null; }
        public static byte[] toByte(TxtMsgBody a_body, string a_key) { return null; }
        public static byte[] toByte(string a_content) { return null; }
    }








    public class TxtMsgBody
    {
        /// <summary>
        /// Protected so that subclasses can set the type from their own loading code.
        /// </summary>
        protected string _msgType;

        public TxtMsgBody() { }

        public string msgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }

        public virtual void loadFromStringData(string a_string) { }

        public virtual string toStr() { return null; }

        /// <summary>
        /// Subclasses that do not override this inherit a result of true.
        /// </summary>
        public virtual bool addContent(object a_content) { return true;  }

    }

    public class TxtMsgUpdData: TxtMsgBody
    {
        /// <summary>
        /// A list of pairs rather than a dictionary, so entries keep their order and the same
        /// product may appear more than once.
        /// </summary>
        List<KeyValuePair<ProductCode, Dictionary<int, string>>> _msgContents = null;

        public TxtMsgUpdData() { }
        public TxtMsgUpdData(string a_string) { }

        public List<KeyValuePair<ProductCode, Dictionary<int, string>>> msgContents
        {
            get { return _msgContents; }
            set { _msgContents = value; }
        }

        public int itemCount
        {
            get { return 0; }
        }

        public int fieldCount(ProductCode a_prod)
        {
            return 0;
        }

        public override bool addContent(object a_content)
        {
            return true;
        }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public void processData() { }
    }

    public class TxtMsgUpdHB : TxtMsgBody
    {
        TimeSpan theTime;
        public TxtMsgUpdHB() { }
        public TxtMsgUpdHB(string a_string) { }
        public TxtMsgUpdHB(int a_hour, int a_min, int a_sec) { }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public override bool addContent(object a_content) { return true; }

    }

    public class TxtMsgUpdSM : TxtMsgBody
    {
        int eventID;
        string eventMsg;

        public TxtMsgUpdSM() { }

        public TxtMsgUpdSM(string a_string) { }

        public int getEventID() { return eventID; }

        public string getEventMsg() { return eventMsg; }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public override bool addContent(object a_content) { return true; }

    }

    /// <summary>
    /// Inherits newsContents and all overrides from TxtMsgRespNews, so an update and a response
    /// carry news in the same shape.
    /// </summary>
    public class TxtMsgUpdNews : TxtMsgRespNews
    {
        public TxtMsgUpdNews() { }

        public TxtMsgUpdNews(string a_string) { }
    }

    /// <summary>
    /// Does not override addContent, so calls reach TxtMsgBody.addContent and return true.
    /// </summary>
    public class TxtMsgRespErr: TxtMsgBody
    {
        int errorCode;

        public TxtMsgRespErr() { }
        public TxtMsgRespErr(string a_string) { }

        public int getErrCode() { return errorCode; }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }


    }

    public class TxtMsgRespData: TxtMsgUpdData
    {
        /// <summary>
        /// Private, so callers outside this class see respType only as an int; its values 0, 1 and
        /// 2 correspond to NORMAL, TEMPLATE and TOTAL.
        /// </summary>
        private enum RESPONSETYPE { NORMAL=0,TEMPLATE=1,TOTAL=2}
        int _respType;
        string _template;
        /// <summary>
        /// ProductCode does not override Equals or GetHashCode, so keys match by reference: two
        /// ProductCode objects with the same FullCode are separate keys.
        /// </summary>
        Dictionary<ProductCode, List<string>> _templContents;

        public TxtMsgRespData() { }
        public TxtMsgRespData(string a_string) { }

        public string template
        {
            get { return _template; }
            set { _template = value; }
        }

        public Dictionary<ProductCode, List<string>> templContents
        {
            get { return _templContents; }
            set { _templContents = value; }
        }

        public int respType
        {
            get { return _respType ; }
            set { _respType = value; }
        }
 
        /// <summary>
        /// Hides TxtMsgUpdData.itemCount instead of overriding it, so the version used depends on
        /// the static type of the reference: through a TxtMsgUpdData variable the base member is
        /// called.
        /// </summary>
        public int itemCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Also hides the base fieldCount; the same static-type rule applies.
        /// </summary>
        public int fieldCount(ProductCode a_prod)
        {
            return 0;
        }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

    }

    /// <summary>
    /// Adds no members; it reuses TxtMsgRespData's fields and parsing, and its constructors
    /// implicitly run the parameterless base constructor.
    /// </summary>
    public class TxtMsgRespDataS : TxtMsgRespData
    {
        public TxtMsgRespDataS() { }
        public TxtMsgRespDataS(string a_string) { }
    }

    public class TxtMsgRespNews : TxtMsgBody
    {
        List<string> _newsContents;

        public TxtMsgRespNews() { }

        public TxtMsgRespNews(string a_string) { }

        public List<string> newsContents
        {
            get { return _newsContents; }
            set { _newsContents = value; }
        }

        public int count
        {
            get { return -1; }
        }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public override bool addContent(object a_content) { return true; }

    }

    public class TxtMsgRegInstr : TxtMsgBody
    {
        /// <summary>
        /// Protected so derived constructors can create it; the parameterless constructors of
        /// TxtMsgRegTempl and TxtMsgRegFields are the ones shown to do so.
        /// </summary>
        protected List<string> itemList;

        public TxtMsgRegInstr() { }
        public TxtMsgRegInstr(string a_string) { }

        /// <summary>
        /// Returns the live list with no setter: callers may add or remove items but cannot replace
        /// the list.
        /// </summary>
        public List<string> ItemList
        {
            get { return itemList; }
        }

        /// <summary>
        /// Reads Count directly, so itemList must be non-null; otherwise a NullReferenceException
        /// is thrown.
        /// </summary>
        public int instrCount
        {
            get { return itemList.Count; }
        }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public override bool addContent(object a_content) { return true; }
    }

    public class TxtMsgRegTempl: TxtMsgRegInstr
    {
        int templateID;

        public TxtMsgRegTempl() { itemList = new List<string>(); }
        public TxtMsgRegTempl(string a_string) { }

        public int TemplateID
        {
            get { return templateID; }
        }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public bool addTemplate(int a_id) { return true; ; }
    }

    public class TxtMsgRegFields: TxtMsgRegInstr
    {
        protected List<int> _fields;
        /// <summary>
        /// Sets itemList but not _fields; fields must be assigned through its setter before
        /// fieldsCount is read.
        /// </summary>
        public TxtMsgRegFields() { itemList = new List<string>(); }
        public TxtMsgRegFields(string a_string) { }
        public TxtMsgRegFields(List<int> a_field) {  }

        public List<int> fields
        {
            get { return _fields; }
            set { _fields = value; }
        }

        public int fieldsCount
        {
            // Like instrCount, this dereferences the list, so it requires fields to have been set
            // to a non-null list.
            get { return _fields.Count; }
        }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public bool addField(int a_field) { return true; ; }
    }

    public class TxtMsgRegNews : TxtMsgBody
    {
        /// <summary>
        /// Only the parameterless constructor creates this dictionary; the string constructor
        /// leaves it null.
        /// </summary>
        Dictionary<string, string> requestInfo = null;
        string _reqType;

        public TxtMsgRegNews() { this.requestInfo = new Dictionary<string, string>(); }
        public TxtMsgRegNews(string a_string) { }

        public string reqType
        {
            get { return _reqType; }
            set { _reqType = value; }
        }

        public override void loadFromStringData(string a_string) { }

        public int getCount() { return 0; }

        public List<ProductCode> getProducts() { return null; }

        public List<string> getCategory() { return null; }

        public DateTime[] getDateRange() { return null; }

        public override string toStr() { return null; }

    }

    public class TxtMsgUnReg:TxtMsgBody
    {
        string dummyContent;

        public TxtMsgUnReg() { }
        public TxtMsgUnReg(string a_string) { }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }
    }

    /// <summary>
    /// Its constructors implicitly call TxtMsgRegInstr(), which does not create itemList, so
    /// instrCount needs itemList assigned first.
    /// </summary>
    public class TxtMsgUnRegInstr:TxtMsgRegInstr
    {
        public TxtMsgUnRegInstr() { }
        public TxtMsgUnRegInstr(string a_string) { }
    }

    /// <summary>
    /// Both constructors implicitly call TxtMsgRegFields(), so itemList is always created here,
    /// though fields still starts null.
    /// </summary>
    public class TxtMsgUnRegFields:TxtMsgRegFields
    {
        public TxtMsgUnRegFields() { }
        public TxtMsgUnRegFields(string a_string) { }
    }

    public class TxtMsgUnRegNews : TxtMsgBody
    {
        string reason;

        public TxtMsgUnRegNews() { }

        public TxtMsgUnRegNews(string a_string) { }

        public override void loadFromStringData(string a_string) { }

        public override string toStr() { return null; }

        public override bool addContent(object a_content) { return true; }
    }

    public class TxtMsgSnapReqInstr: TxtMsgRegInstr
    {
        public TxtMsgSnapReqInstr() { }
        public TxtMsgSnapReqInstr(string a_string) { }
    }

    /// <summary>
    /// Both constructors implicitly call TxtMsgRegTempl(), which creates itemList, so instrCount
    /// works straight after construction.
    /// </summary>
    public class TxtMsgSnapReqTempl: TxtMsgRegTempl
    {
        public TxtMsgSnapReqTempl() { }
        public TxtMsgSnapReqTempl(string a_string) { }
    }

    /// <summary>
    /// Inherits the TxtMsgRegFields layout; as with TxtMsgUnRegFields, the implicit base call
    /// creates itemList but leaves fields null.
    /// </summary>
    public class TxtMsgSnapReqFields: TxtMsgRegFields
    {
        public TxtMsgSnapReqFields() { }
        public TxtMsgSnapReqFields(string a_string) { }
    }
}
