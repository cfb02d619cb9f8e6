/*
 * Single-letter status codes and "Error."-prefixed error keys for automatic user generation, held
 * as string constants in two nested classes.
 */
namespace obmeno.info
{
    public abstract class CaccUserAutoGenConst
    {
      
		public class Status
		{
			public const string Pending = "P";
			public const string UserCreated = "C";
			public const string UserReady = "U";
			public const string Scheduled = "S";
			public const string Ready = "R";
		}
		
		/// <summary>
		/// Every key here starts with "Error.", so none can equal a one-letter status code from the
		/// class above.
		/// </summary>
		public class Error
		{
			public const string DisabledIT = "Error.DisabledIT";
			public const string NoContactInfo = "Error.NoContactInfo";
			public const string AccIDBinded = "Error.AccIDBinded";
			public const string IDBinded = "Error.IDBinded";
			public const string IDCodeBinded = "Error.IDCodeBinded";
			public const string SentFailed = "Error.SentFailed";
			public const string CMSFailed = "Error.CMSFailed";
		}
    }
}
