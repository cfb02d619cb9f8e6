namespace obmeno.match {
    /// <summary>
    /// A request that the distributed match engine queues; the implementing request carries the
    /// order and travels serialized to the server.
    /// </summary>
    public interface IMatchOrderRequest {
    }
}
