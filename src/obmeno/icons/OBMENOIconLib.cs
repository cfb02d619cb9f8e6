/*
 * Implements IIconLib by returning a null stream for every requested icon file; the constructor
 * creates an IconLib that is given this instance.
 */
using lib;
using lib.icons;
using System.IO;

namespace obmeno.icons
{
    public class OBMENOIconLib : IIconLib
    {
        IconLib iconLib;

        public OBMENOIconLib()
        {
            iconLib = new IconLib(this);
        }

        void debugOut(object a_msg, params object[] a_param)
        {
            Logger.logDebug(LogUtil.getDebugMsg(this, a_msg, a_param));
        }
       
        public Stream getIconFile(string a_file)
        {
            return null;
        }

    }
}
