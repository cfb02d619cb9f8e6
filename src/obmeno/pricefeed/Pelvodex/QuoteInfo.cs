/*
 * Per-quote settings held as short string codes for update style, streaming or snapshot, and for
 * real-time or delayed permission.
 */
namespace obmeno.pricefeed.Pelvodex
{
  public class QuoteInfo
  {
    public const string UPDATE_STYLE_STREAMING = "C";
    public const string UPDATE_STYLE_SNAPSHOT = "S";

    public const string DATA_PERMISSION_REAL_TIME = "RT";
    public const string DATA_PERMISSION_DELAY = "DY";

    public string UpdateStyle;
    public string DataPermission;
  }
}
