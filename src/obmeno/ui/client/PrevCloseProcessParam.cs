/*
 * Bundles a url string and a site string into one parameter object.
 */
namespace obmeno.ui.client
{
    internal class PrevCloseProcessParam
    {
        public string url;
        public string site;
    }
}
