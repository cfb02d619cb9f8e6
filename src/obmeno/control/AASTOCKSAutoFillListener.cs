/*
 * Accepts a single incoming socket connection and turns the messages read from it into order-input
 * work. When the listener reports a connection, listener_SocketConnected keeps that socket, stops
 * accepting others, and wraps it in a RawMessageSocketReader whose events drive the rest. Each
 * received packet either resets the connection, when its data is null, or dequeues one item for
 * processMessage. The order-form factory is created on the first real packet and reused after
 * that. When the reader reports a disconnect, restartListen is queued on the thread pool.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using obmeno.exception;
using obmeno.info;
using lib.streaming;
using lib.streaming.message;
using lib.util;
using lib.service;

namespace obmeno.control
{
	public partial class AASTOCKSAutoFillListener : System.ComponentModel.Component
	{
    //+ components
    private System.ComponentModel.IContainer components;

		/// <summary>
		/// Replaced with a new reader on each accepted connection; its handlers call back into this
		/// component.
		/// </summary>
		private RawMessageSocketReader msgReader = null;
    protected SocketListener listener;
    /// <summary>
    /// The one accepted client socket in use; a reconnect overwrites it.
    /// </summary>
    private Socket socket;
    /// <summary>
    /// Null until the first non-empty packet arrives, then kept for every later packet.
    /// </summary>
    private OrderInputFormFactory factory;
    //- components

    #region "Class constructor P"
    public AASTOCKSAutoFillListener(System.ComponentModel.IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);
			InitializeComponent();
    }

    public AASTOCKSAutoFillListener() 
    {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      InitializeComponent();
    }
    #endregion  // Class constructor block

    #region "InitializeComponent block P"
    private void InitializeComponent()
		{
		}
    #endregion  // InitializeComponent block

    #region "Dispose block P"
    protected override void Dispose( bool disposing )
    {
        base.Dispose(disposing);
    }
    #endregion  // Dispose Block

    #region "Methods block P"
    private void debugOut(Object a_msg, params Object[] a_param)
    {
    }

    #region "msgReader_MessageReceived event P"
    private void msgReader_MessageReceived(object sender, SocketReaderEventArgs e)
    {
			if (e.data == null)
      {
        // A null payload is treated as an empty packet: the socket is disconnected with reuse
        // allowed, and nothing is processed.
        socket.Disconnect(true);

        debugOut("Empty packet received. Connection reset");
      }
      else
      {
        debugOut("Packet received. Size:[{0}]", e.data.Count);

        if (factory == null)
        {
          // The factory type is looked up case-insensitively by the name held in ChatClient, so
          // the concrete form factory is chosen at run time.
          Type typeFactory = Type.GetType( ChatClient.ORDER_FORM_FACTORY_CLASS_NAME, false, true );

          factory = (OrderInputFormFactory)Activator.CreateInstance(typeFactory);
        }

        // Only one item is taken from the queue for each event, and it is passed on as an untyped
        // object.
        processMessage(e.data.dequeue());
      }
    }
    #endregion  // msgReader_MessageReceived event block

    #region "processMessage block P"
    private void processMessage(object data)
    {
    }
    #endregion  // processMessage block

    #region "fillOrderInputData block P"
    private void fillOrderInputData(string a_bs, string a_exchange, string a_product, decimal a_price)
    {
    }
    #endregion  // fillOrderInputData block
    #endregion  // Methods block

		#region "listener event P"
		#region "listener_SocketConnected event P"
		private void listener_SocketConnected(object sender, SocketListenerEventArgs e)
		{
			// Any failure while taking over the socket is only logged, so the event source never
			// sees an exception.
			try
			{
				debugOut("listener_SocketConnected event" 
				  + "\r\nsender=" + sender
				  + "\r\ne.socket=" + e.socket
				  + "\r\nregionID=" + e.regionID
				  + "\r\nprotocol=" + e.protocol
				  + "\r\ngroup=" + e.group);

				// destroy socket if already exists (client reconnected)
				if(socket != null) socket = null;

				// create socket from accepted clients
				socket = e.socket;

				// stop listening, only a single socket is needed
				listener.stopListening();

				// create RawMessageSocketReader
				msgReader = new RawMessageSocketReader(socket);

				// attach MessageReceived handler
				msgReader.MessageReceived += new SocketReaderEventHandler(msgReader_MessageReceived);
				// Both handlers are attached before StartListening, so a message or a drop that
				// comes right away is not missed.
				msgReader.SocketDisconnected += new SocketReaderEventHandler(msgReader_SocketDisconnected);

				// start reading
				msgReader.StartListening();
			}
			catch (Exception ex)
			{
				debugOut("Exception listener_SocketConnected event\r\n:" + ex);
			}
		}
		#endregion  // listener_SocketConnected event block

		#region "msgReader_SocketDisconnected event P"
		private void msgReader_SocketDisconnected(object sender, SocketReaderEventArgs e)
		{
			// The restart runs on a thread-pool thread, so this reader's event handler returns
			// without waiting for it.
			ThreadPool.QueueUserWorkItem(new WaitCallback(restartListen), null);
		}
		#endregion  // msgReader_SocketDisconnected event block
		#endregion  // listener event block

		#region "startListening P"
		public void startListening(int a_port)
		{
		}
		#endregion  // startListening block

	}
}
