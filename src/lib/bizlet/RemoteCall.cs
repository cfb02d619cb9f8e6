namespace lib.bizlet
{
	/// <summary>A step of a transaction that calls on an object when the transaction runs.</summary>
	public abstract class RemoteCall
	{
		public abstract object call();
	}
}
