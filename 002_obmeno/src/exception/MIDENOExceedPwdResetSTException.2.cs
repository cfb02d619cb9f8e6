#region

using System;
using System.Runtime.Serialization;
using lib.exception;
using obmeno.common;

#endregion

namespace obmeno.exception
{
    [Serializable]
    public class MIDENOExceedPwdResetSTException : AppException
    {
        #region operations

        /// <summary>
        /// Writes nothing into info, so a serialized copy holds none of this exception's state.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string getLocalizedExceptionMessage(string a_language)
        {
            // Gives null whatever a_language holds; the argument is ignored.
            return null;
        }

        #endregion
    }
}
