/*
 * Declares one entry point through which match order requests are submitted.
 */
namespace obmeno.match {
    public interface IDistributedMatchEngine {
        void addRequest(IMatchOrderRequest a_request);
    }
}
