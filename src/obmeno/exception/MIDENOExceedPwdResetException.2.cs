/*
 * Defines an AppException subclass with no fields of its own, so serialization round-trips only
 * what the base class stores.
 */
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

        public MIDENOExceedPwdResetException()
        {
        }

        /// <summary>
        /// Deserialization constructor for the Serializable pattern; it hands info to the base and
        /// reads nothing further.
        /// </summary>
        protected MIDENOExceedPwdResetException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Writes the base exception's state into info.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override string getLocalizedExceptionMessage(string a_language)
        {
            // Returns null whatever a_language holds.
            return null;
        }

        #endregion
    }
}
