using System;
using System.Runtime.Serialization;
using lib.exception;
using lib.span;
using System.Runtime.CompilerServices;

namespace obmeno.exception
{
	/// <summary>
	/// The ST variant mirrors MIDENOExceedPwdResetException but is a separate type, so catch
	/// blocks can tell the two cases apart. Serialization and localized messages go through its own
	/// overrides.
	/// </summary>
	[Serializable()]
    public class MIDENOExceedPwdResetSTException : AppException
    {
        public MIDENOExceedPwdResetSTException() {}

        protected MIDENOExceedPwdResetSTException(SerializationInfo info, StreamingContext context) : base(info, context) {}

        /// <summary>
        /// Handles 'GetObjectData' - 明示的なシリアル化を行う場合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context){ base.GetObjectData(info, context); }
		
		/// <summary>
		/// 获取本地化异常消息    
		/// </summary>
		/// <param name="a_language">取得する言語</param>
		/// <returns>覆盖后的方法替换</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getLocalizedExceptionMessage(string a_language) { return null; }
        
    }
}
