/*
 * Holds an integer and a string as public fields, with no behaviour.
 */
namespace obmeno.pricefeed.Pelvodex
{
  public class CMSUserSettingReponse
  {
    public int re;
    public string c;
  }
}//Namespace
