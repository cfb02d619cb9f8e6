/*
 * Declares an OMDMessage subclass that holds a notification type string and a decimal level.
 */
using System;
using obmeno.veltevel.encryption;

namespace obmeno.veltevel.omd
{
    public class OMDDInternalNotification : OMDMessage
    {
        public String l_notify_type;
        public Decimal l_notify_lvl;
    }
}
