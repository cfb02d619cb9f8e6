using obmeno.pricefeed.Pelvodex;

namespace obmeno.pricefeed.Pelvodex
{
}
