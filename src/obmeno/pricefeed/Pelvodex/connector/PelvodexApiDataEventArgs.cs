/*
 * Carries one connector event's payload: a text message set in the constructor, plus settable
 * slots for lists of BinMessage or BinMessageF, a single BinPacket or BinPacketF, a kick-out list,
 * a sequence number, a message count, raw bytes and a type string. Every slot except message is a
 * property over a private field, so a sender fills only the slots that apply and the rest keep
 * their defaults. Nothing ties the plain and F variants together, so a handler must check which of
 * them are set.
 */
namespace obmeno.pricefeed.Pelvodex.connector
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    public class PelvodexApiDataEventArgs : EventArgs
    {

        public string message;        
        private List<BinMessage> _binMessage;
        private BinPacket _binPacket;
        private List<BinMessageF> _binMessageF;
        private BinPacketF _binPacketF;

        /// <summary>
        /// Only message is assigned here, so the reference slots start as null, msgSeq and numMsg
        /// as 0 and data as null.
        /// </summary>
        public PelvodexApiDataEventArgs(string a_message)
            : base()
        {
            message = a_message;
        }

        /// <summary>
        /// DefaultValue only tells designers and serializers the default; the getter gives null
        /// until a list is assigned.
        /// </summary>
        [DefaultValue(null)]
        public List<BinMessage> BinMessage
        {
            get
            {
                return this._binMessage;
            }
            set
            {
                this._binMessage = value;
            }
        }

        [DefaultValue(null)]
        public BinPacket BinPacket
        {
            get
            {
                return this._binPacket;
            }
            set
            {
                this._binPacket = value;
            }
        }

        [DefaultValue(null)]
        public List<BinMessageF> BinMessageF
        {
            get
            {
                return this._binMessageF;
            }
            set
            {
                this._binMessageF = value;
            }
        }

        [DefaultValue(null)]
        public BinPacketF BinPacketF
        {
            get
            {
                return this._binPacketF;
            }
            set
            {
                this._binPacketF = value;
            }
        }

        private List<KickOutItem> _kickOutList;
        [DefaultValue(null)]
        public List<KickOutItem> KickOutList
        {
            get
            {
                return this._kickOutList;
            }
            set
            {
                this._kickOutList = value;
            }
        }

        private uint _msgSeq;
        /// <summary>
        /// DefaultValue(null) on a uint only sets attribute metadata; a new instance still starts
        /// with 0.
        /// </summary>
        [DefaultValue(null)]
        public uint msgSeq
        {
            get
            {
                return this._msgSeq;
            }
            set
            {
                this._msgSeq = value;
            }
        }

        private ushort _numMsg;
        /// <summary>
        /// A ushort, so the count runs from 0 to 65535; as with msgSeq, the field starts at 0
        /// despite the null default value.
        /// </summary>
        [DefaultValue(null)]
        public ushort numMsg
        {
            get
            {
                return this._numMsg;
            }
            set
            {
                this._numMsg = value;
            }
        }

        private byte[] _data;
        /// <summary>
        /// The getter returns the array reference as it was assigned, so later changes to that
        /// array show through this property.
        /// </summary>
        [DefaultValue(null)]
        public byte[] data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
        
        private string _type;
        [DefaultValue(null)]
        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
    }
}
