/****************************************************************
 * Overview        :  Enumeration of the message types for OMD COmputer to COmputer interface
 * Details         : This is used to dermine the message type in the OMD COmputer to COmputer interface
 **************************************************************/

namespace obmeno.veltevel.omd
{
  /// <summary>
  /// Numeric message type codes for the OMD computer-to-computer interface. They are const, so
  /// assemblies that use them compile the numbers in and must be rebuilt if a value changes.
  /// </summary>
  public class OMDCCMsgType
  {
    public const int MARKET_DEFINITION = 610;

    public const int SECURITY_DEFINITION = 611;

    public const int SECURITY_STATUS = 621;

    public const int STATISTICS = 660;

    public const int TOP_OF_BOOK = 655;
  }
}
