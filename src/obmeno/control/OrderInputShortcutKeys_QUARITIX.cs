using System.Windows.Forms;

namespace obmeno.control
{
    /// <summary>
    /// Adds no members, so this profile behaves exactly like OrderInputShortcutKeys. QUARITIXExtend
    /// derives from it, so anything added here also reaches QUARITIXExtend.
    /// </summary>
    public class OrderInputShortcutKeys_QUARITIX : OrderInputShortcutKeys
    {
    }

    public class OrderInputShortcutKeys_QUARITIXExtend : OrderInputShortcutKeys_QUARITIX
    {
    }
}
