namespace obmeno.pricefeed.Pelvodex
{
}
