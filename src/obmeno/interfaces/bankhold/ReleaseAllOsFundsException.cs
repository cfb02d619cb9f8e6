/*
 * Wraps a list of AppException entries inside one exception so they can be reported together. The
 * list is set after construction through setAppExceptions, is written to and read back from
 * serialization under the key "appExceptions", and drives both the localized text and Message;
 * while it is null, neither output contains entry text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using lib.exception;
using lib.util;

namespace obmeno.interfaces.bankhold
{

    [Serializable]
    public class ReleaseAllOsFundsException : AppException
    {

        private List<AppException> appExceptions;

        public ReleaseAllOsFundsException(string message)
            : base(message)
        {
        }

        protected ReleaseAllOsFundsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the list stored by GetObjectData, so both must use the same key.
            appExceptions = (List<AppException>)info.GetValue("appExceptions", typeof(List<AppException>));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("appExceptions", appExceptions);
        }

        public void setAppExceptions(List<AppException> appExceptions)
        {
            this.appExceptions = appExceptions;
        }

        public List<AppException> getAppExceptions()
        {
            return appExceptions;
        }

        public override string getLocalizedExceptionMessage(string a_language)
        {
            StringBuilder sb = new StringBuilder();
            if (appExceptions != null)
            foreach (AppException e in appExceptions)
                sb.AppendLine(Library.msg(a_language, e.getReskey(), e.getValues()));
            // Gives one resource-looked-up line per entry, or an empty string when the list is
            // null.
            return sb.ToString();
        }

        public override string Message
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(base.Message);
                if (appExceptions != null)
                foreach (AppException e in appExceptions)
                {
                    // Example: base message "X" with one entry of reskey "K" and values "a","b"
                    // gives "X[K,a,b]".
                    sb.Append("[").Append(e.getReskey());
                    foreach (string s in e.getValues())
                        sb.Append(",").Append(s);
                    sb.Append("]");
                }
                return sb.ToString();
            }            
        }

    }
}
