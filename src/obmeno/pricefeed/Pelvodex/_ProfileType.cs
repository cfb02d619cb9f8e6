/*
 * Constants for user types, channels and a feed flag, plus a read-only registration record that
 * pairs a receiver with a template id and a field array.
 */
namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  /// Regsitration Struct
  /// </summary>
  public class RegistrationProfile
  {
    readonly MarketDataReceiver _receiver;
    readonly int _templateId;
    /// <summary>
    /// The array reference is stored as passed, so its elements can still change after
    /// construction.
    /// </summary>
    readonly MKDField[] _fields;

    public MarketDataReceiver Receiver { get { return _receiver; } }
    public int TemplateId { get { return _templateId; } }
    public MKDField[] Fields { get { return _fields; } }

    public RegistrationProfile(MarketDataReceiver a_receiver, int a_templateId, MKDField[] a_fields)
    {
      _receiver = a_receiver;
      _templateId = a_templateId;
      _fields = a_fields;
    }
  }

  public class CMSUserType
  {
    public const string EndUser = "E";
    public const string NormalUser = "N";
  }
  public class CMSUserChannel
  {
    public const string GTS = "G";
    public const string GTSLite = "L";
  }


  public class CMSFeedInformation
  {
    public const byte OMDCC = 0x01;
  }
}//Namespace
