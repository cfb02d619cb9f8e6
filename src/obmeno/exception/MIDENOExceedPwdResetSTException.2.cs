/*
 * Declares an AppException subclass that adds no state, so its serialized form holds only the base
 * class's data.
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
    public class MIDENOExceedPwdResetSTException : AppException
    {
        #region operations

        public MIDENOExceedPwdResetSTException()
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data by deferring entirely to the base
        /// constructor, mirroring GetObjectData.
        /// </summary>
        protected MIDENOExceedPwdResetSTException(SerializationInfo info, StreamingContext context) : base(info, context)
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
            // Gives null for any language argument.
            return null;
        }

        #endregion
    }
}
