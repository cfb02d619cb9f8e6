/*
 * Logon response body holding a result code, a token string and an int array of packages, each
 * exposed through a plain property.
 */
using System;

namespace obmeno.pricefeed.Pelvodex
{
    public class TxtMsgLogonResp : TxtMsgBody
    {
        /// <summary>
        /// Starts at 1 and changes only through the logonResult setter.
        /// </summary>
        private int _logonResult = 1;
        private String _token = "";
        /// <summary>
        /// Three zeroed slots by default; the setter stores the caller's array of any length, or
        /// null, and the getter returns that same array, so edits through it change this object.
        /// </summary>
        private int[] _packages = new int[3];

        public TxtMsgLogonResp()
            : base()
        {           
        }
        public TxtMsgLogonResp(String a_string)
            : base()
        {      
        }
        public int logonResult
        {
            get { return _logonResult; }
            set { _logonResult = value; }
        }
        public String token
        {
            get { return _token; }
            set { _token = value; }
        }
        public int[] packages
        {
            get { return _packages; }
            set { _packages = value; }
        }
        public override void loadFromStringData(string a_string)
        {
        }

        public override string toStr()
        {
            String retval = "";
            return retval;
        }
    }
}
