/*
 * Holds one public flag, fullWidthMode, with no logic of its own.
 */
namespace obmeno.ui.client
{
    public class IndexSetting
    {
        public bool fullWidthMode;
    }
}
