#region

using System;
using System.Runtime.Serialization;
using lib.exception;
using obmeno.common;

#endregion

namespace obmeno.exception
{
    [Serializable]
    public class MIDENOExceedPwdResetException : AppException
    {
        #region operations

        /// <summary>
        /// Adds nothing to info, so serializing this exception carries none of its state.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string getLocalizedExceptionMessage(string a_language)
        {
            // Null for every language; a_language is never read.
            return null;
        }

        #endregion
    }
}
