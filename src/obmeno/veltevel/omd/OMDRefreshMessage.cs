/*
 * OMDMessage subclass carrying a raw byte buffer and an offset into it, with a constructor taking
 * the header values and buffer.
 */
namespace obmeno.veltevel.omd
{
    public class OMDRefreshMessage : OMDMessage
    {
        public int offset;
        public byte[] rawData;
        public OMDRefreshMessage(int a_seqNum, int a_msgSize, int a_msgType, byte[] a_rawData, int a_offset) 
        {
        }
    }
}
