/*
 * Declares a DataConnector subclass together with several nested types: serializable IISNEWS and
 * MsgHeader classes whose public fields hold a header and its date and id strings, string
 * constants for the HEARTBEAT, HEADLINE and RECOVERYCOMPL ids, and a static QPIConnectorMode whose
 * backup, expiry and restart settings are shared across the process. Each connector instance keeps
 * a raw socket reader, a reconnect timer, a remote endpoint, remark and XML strings, its own
 * backup flag and a System.Timers.Timer. Private handlers for the reader and the timer sit beside
 * public overrides of start, ensureConnected, forceDisconnect and Dispose.
 */
using System;
using lib.util;
using lib.streaming;
using System.ComponentModel;
using lib.data.serialize.xml;
using lib.data.serialize.xml.attribute;
using lib.data;
using lib.web;
using System.Timers;
using obmeno.pricefeed.Pelvodex.cache;
using obmeno.pricefeed.Pelvodex.distributor;

namespace obmeno.pricefeed.Pelvodex.connector
{
    public class TCPQPIIISDataConnector : DataConnector
    {
        /// <summary>
        /// Serializable lets runtime serializers that need the attribute accept this type;
        /// MsgHeader carries the same mark, so a nested header can be serialized along with it.
        /// </summary>
        [Serializable]
        public class IISNEWS
        {
            /// <summary>
            /// The constructor assigns nothing, so this field stays null until it is set.
            /// </summary>
            public MsgHeader MsgHeader;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IISNEWS()
            {
            }
        }

        [Serializable]
        public class MsgHeader
        {
            /// <summary>
            /// Both header values are kept as strings, so a date is not checked or parsed at this
            /// level.
            /// </summary>
            public string MsgDate;
            public string MsgID;

            /// <summary>
            /// The explicit base() call invokes the object constructor, the same call C# would make
            /// implicitly.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MsgHeader()
                : base()
            {
            }
        }

        public static class IISNewsMsgId
        {
            /// <summary>
            /// These are const fields, so their values are compiled into every calling assembly;
            /// changing one means rebuilding those callers as well.
            /// </summary>
            public const string HEARTBEAT = "HEARTBEAT";
            public const string HEADLINE = "HEADLINE";
            public const string RECOVERYCOMPL = "RECOVERYCOMPL";
        }

        /// <summary>
        /// Its fields are static, so every connector instance in the process reads and writes the
        /// same usebackup, expiry and restart values.
        /// </summary>
        public static class QPIConnectorMode
        {
            public static bool usebackup = false;
            /// <summary>
            /// Holds the default DateTime value until something assigns it.
            /// </summary>
            public static DateTime expiry;
            public static bool restart = false;
        }
        private RawMessageSocketReader reader;
        private System.ComponentModel.IContainer components;
        private TimerProcess reconnectTimer;
        private System.Net.EndPoint remoteEP;
        private string remarkStr;
        private string xmlStr;
        /// <summary>
        /// A per-instance flag, stored separately from the process-wide QPIConnectorMode.usebackup;
        /// setting one does not change the other.
        /// </summary>
        private bool backupmode;
        /// <summary>
        /// With no SynchronizingObject set, a System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, so its handler can run at the same time as the socket reader's callbacks.
        /// </summary>
        private System.Timers.Timer QPIexpirytimer;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCPQPIIISDataConnector(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // The container is registered first, so a Container disposes this component along with
            // its others; a null container throws here, before InitializeComponent runs.
            InitializeComponent();
        }

        /// <summary>
        /// This constructor neither registers with a container nor calls InitializeComponent, so
        /// the components field keeps its default null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCPQPIIISDataConnector()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        #region public methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ensureConnected()
        {
            return true;
        }

        #endregion

        #region Event handlers

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void processMessage(byte[] l_data, bool l_retran = false)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void reader_MessageReceived(object sender, lib.streaming.SocketReaderEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void reader_SocketDisconnected(object sender, lib.streaming.SocketReaderEventArgs e)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void processXml(string a_xml)
        {
        }

        /// <summary>
        /// An overload of the handler above that differs only in its event-args type; when it is
        /// wired with +=, C# picks the overload that matches the event's delegate signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void reader_SocketDisconnected(object sender, lib.streaming.DataMessageSocketReaderEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void processServerHandshakeMessage(byte[] a_data)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void forceDisconnect(bool disposing)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void processQPIIISNews(string a_xml)
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread, because QPIexpirytimer is a System.Timers.Timer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void QPIexpirytimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        #endregion

    }
}
