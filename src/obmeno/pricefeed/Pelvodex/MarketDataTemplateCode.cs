/*
 * Integer constants that name template identifiers, with -1 as a null id kept apart from the
 * defaults.
 */
using lib.util;


namespace obmeno.pricefeed.Pelvodex
{
  public class MarketDataTemplateCode
  {
    public const int OMDC_TAGS = -100;
    public const int NULL_TEMPLATE_ID = -1;
    public const int DEFAULT_TEMPLATE_ID = 1;
    public const int DEFAULT_LITE_TEMPLATE_ID = 2;
  }
}//end namespace
