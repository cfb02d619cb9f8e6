/*
 * Holds DEFAULT_EXCHANGE, the exchange code constant for derivatives market data.
 */
namespace obmeno.veltevel.omd.derivatives
{
  public class OMDDerivativesConstant
  {
    public const string DEFAULT_EXCHANGE = "HKF";
  }
}
