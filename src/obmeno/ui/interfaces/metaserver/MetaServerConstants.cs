using System;

namespace obmeno.ui.interfaces.metaserver
{
    public class MetaServerConstants
    {
        public const Int32 MEM_FILECREATINGERROR = 0x1;
        public const Int32 WRS_SERVERSTARTINGERROR = 0x2;
        public const Int32 WRS_ALREADYRUNNING = 0x4;
        public const Int32 WRS_WRITE_RECORDREJECTED = 0x8;
        public const Int32 WRS_THREADNOTRESPONDED = 0x10;
        public const Int32 MEM_FILECLOSINGERROR = 0x20;
        public const Int32 WRS_WRITE_SERVERNOTRUNNING = 0x40;
        public const Int32 WRS_ANOTHERINSTANCERUNNING = 0x80;
        public const Int32 WRS_SERVERBLOCKED = 0x100;
        public const Int32 WRS_WRITE_ZEROCHANGESMASK = 0x200;
    }
}
