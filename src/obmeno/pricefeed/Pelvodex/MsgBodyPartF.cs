/*
 * Ties a wire tag to a typed content object: the byte[] constructor and Init turn a tag and its
 * body into the right MsgContents class, and ToByte writes a part as length, tag and body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
    public class MsgBodyPartF : MsgBodyPart
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MsgBodyPartF() : base()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MsgBodyPartF(ushort a_tag, MsgContents a_cont)
        : base(a_tag, a_cont)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MsgBodyPartF(ushort a_tag, object a_obj)
        : base(a_tag, a_obj)
        {

        }

        /// <summary>
        /// Reads the tag from bytes 2..3, after the 2-byte length, and passes everything from byte
        /// 4 on to Init; fewer than 4 bytes throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MsgBodyPartF(byte[] a_body)
        {
            // The 2 bytes after the length give the tag number contained
            tag = BitConverter.ToUInt16(a_body, sizeof(UInt16));

            int l_index = sizeof(UInt16) + sizeof(UInt16);

            byte[] l_body = new byte[a_body.Length - l_index];
            Array.Copy(a_body, l_index, l_body, 0, l_body.Length);

            // Load the update object
            Init(tag, l_body);
        }

        /// <summary>
        /// Example: tag 7 with a 5-byte body gives 9 bytes: length 5 and tag 7 as little-endian
        /// UInt16, then the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ToByte(MsgBodyPartF a_part)
        {
            byte[] l_out = null, l_partBody = null;

            l_partBody = a_part.toByte();

            List<Byte> l_outList = new List<Byte>();

            MemoryStream l_mss = new MemoryStream();

            BinaryWriter l_write = new BinaryWriter(l_mss);

            l_write.Write((UInt16)l_partBody.Length);
            l_write.Write((UInt16)a_part.tag);

            l_outList.AddRange(l_mss.ToArray());
            l_outList.AddRange(l_partBody);

            l_out = l_outList.ToArray();

            return l_out;
        }
        /// <summary>
        /// Looks up tag, then field, then field type, then Type; a key missing from any map throws
        /// KeyNotFoundException. The class needs a public parameterless constructor, and the tag is
        /// set only after loading succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Init(ushort a_tag, byte[] a_body)
        {
            Type l_type = MsgConstantsF.typeLookup[MsgConstantsF.FieldTypeMap[MsgConstantsF.TagFieldMap[a_tag]]];

            if (null == l_type)
                throw new MessageException("Error getting Conversion function for type");

            var l_obj = l_type.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance, null, null, Array.Empty<object>());
            this.value = l_obj as MsgContents;
            this.value.loadFromByteArray(a_body);
            this.tag = a_tag;
        }
    }
}
