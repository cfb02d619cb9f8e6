/*
 * Single-letter status codes for automatic access-profile generation: pending, created or failed.
 */
namespace obmeno.info
{
    public abstract class IvAccessProfileAutoGenConst
    {
        public class Status
		{
			public const string Pending = "P";
			public const string Created = "C";
			public const string Failed = "F";
		}
		
    }
}
