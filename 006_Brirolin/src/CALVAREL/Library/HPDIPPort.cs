using System;
using System.Net;
using System.Net.Sockets;

namespace Brirolin.CALVAREL.Library
{
    /// <summary>
    /// Wraps one socket to a device, either a bound UDP socket or a TCP client, and reports
    /// received data and disconnects through events.
    /// </summary>
    class HPDIPPort
    {
        public enum PortTypes
        {
            ETHERNET_UDP = 2,
            TCPIP_CLIENT = 3
        };

        /// <summary>
        /// Holds a PortTypes value as an int; ValidateSocketParameters rejects anything other than
        /// 2 or 3.
        /// </summary>
        private int nPortType;           //The type of the port from the perspective of the cpp
        private String theIPAddress;       //The addresses to connect to/receive from
        private int nPort;               //The ports to connect to/receive from


        /// <summary>
        /// Null until the first Connect, and closed and replaced on each Connect that finds it not
        /// connected.
        /// </summary>
        internal Socket theSocket;
        internal IPEndPoint destinationEndPoint;

        public int PortType 
        { 
            get {return nPortType;} 
            set {nPortType = value;} 
        }
        
        public string IPAddress 
        {
            get {return theIPAddress;}
            set {theIPAddress = value;}
        }
        
        public int Port 
        {
            get {return nPort;}
            set {nPort = value;}
        }
    
        public event ReadDataHandler OnReadDataEvent;
        public delegate void ReadDataHandler(object sender, ReadDataEventArgs args);
    
        public class ReadDataEventArgs: EventArgs
        {
            public readonly byte[] DataReceived;
            public readonly int BytesRecieved;

            /// <summary>
            /// Null data throws here because Length is read; the array is kept as passed, not
            /// copied.
            /// </summary>
            public ReadDataEventArgs(byte[] data)
            {
                this.DataReceived = data;
                this.BytesRecieved = data.Length;
            }
        }

        // Send notification of Disconnect
        public event DisconnectEvent OnDisconnectEvent;
        public delegate void DisconnectEvent(object sender);


        

        /// <summary>
        /// Runs on a thread-pool thread for every completed receive on the single
        /// SocketAsyncEventArgs created in Connect, so handlers run concurrently with the caller.
        /// </summary>
        protected void ReadDataCompleted(Object sender, SocketAsyncEventArgs args)
        {
            //Call the event to inform of the read data (if it is a read operation)
            if ((args.LastOperation == SocketAsyncOperation.ReceiveFrom))
            {
                // A zero-byte completion is treated as a possible disconnect rather than as data.
                if (args.BytesTransferred > 0)
                {
                    //Copy the data to a byte array
                    byte[] tempData = new byte[args.BytesTransferred];
                    // The data must be copied out because the shared buffer is overwritten by the
                    // next receive, which starts before the event fires.
                    Array.Copy(args.Buffer, tempData, args.BytesTransferred);

                    //Get a new instance of the arguments
                    ReadDataEventArgs ReadDataArgs = new ReadDataEventArgs(tempData);

                    //***************************
                    //NOTE: the way this works is the SAME async args is used for each receive, beware of race conditions
                    //***************************

                    //Call the event to do something with the data
                    if (OnReadDataEvent != null)
                    {
                        OnReadDataEvent(this, ReadDataArgs);
                    }

                    //Need to kick off another Async Receive to listen for incoming data
                    //Do this after calling the event notifier, so received chunks reach it one at a time and in order

                    if (theSocket.Connected)
                    {
                        // If the socket is no longer connected, no further receive is posted and
                        // incoming data stops being read until Connect is called again.
                        // A receive that completes at once raises no Completed event, so it is
                        // handled here.
                        if (!theSocket.ReceiveFromAsync(args))
                            ReadDataCompleted(sender, args);
                    }
                }
                else
                {
                    //BytesTransferred may be 0 here if remote peer disconnects
                    //or this could be a direct result of the remote peer 
                    //closing a socket connection.
                    //if there are no more bytes available, the socket
                    //may be disconnected
                    try
                    {
                        // Reading Connected on a socket that was closed can throw
                        // ObjectDisposedException, which the outer catch turns into a disconnect
                        // notification.
                        if (theSocket.Connected)
                        {

                            //check for disconnect using polling method
                            if (theSocket.Poll(100, SelectMode.SelectRead))
                            {
                                // Readable with nothing available is the standard sign that the
                                // peer closed the connection; readable with bytes pending is left
                                // alone.
                                if (theSocket.Available == 0)
                                {
                                    //trying to find the "ObjectDisposedException: Cannot access a disposed object." exception
                                    //So added a try/catch and a check for null
                                    try
                                    {
                                        if (theSocket != null)
                                        {
                                            theSocket.Disconnect(false);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Socket already NULL!!!!");
                                        }
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Console.WriteLine("Disconnect Null Reference Exception: {0}: {1}", ex.ToString(), ex.Message);
                                    }
                                    catch (SocketException ex)
                                    {
                                        Console.WriteLine("Disconnect Socket Exception: {0}: {1}", ex.ErrorCode, ex.Message);
                                    }
                                    //in case the caller does not monitor connection status, call the event at this point
                                    if (OnDisconnectEvent != null)
                                    {
                                        // Raised even when Disconnect above threw, so subscribers
                                        // always hear about a detected close.
                                        OnDisconnectEvent(this);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Call the disconnect event indicating the socket has been disconnected
                            if (OnDisconnectEvent != null)
                            {
                                OnDisconnectEvent(this);
                            }
                        }
                    }
                    catch (System.ObjectDisposedException)
                    {
                        //Call the disconnect event indicating the socket has been disconnected
                        if (OnDisconnectEvent != null)
                        {
                            OnDisconnectEvent(this);
                        }
                    }
                }
            }
        }
    
  
        //Port Initialization
        public int Connect()
        {
            // Return codes: 0 success, 1 already connected, 2 other socket error, 3 bad port type,
            // 4 bad port number, 5 network down, 6 address in use, 7 refused.
            int nErrorCode = 0;

            // A connected socket is left untouched, so changing IPAddress, Port or PortType has no
            // effect until after Disconnect.
            if ((theSocket == null) || (!theSocket.Connected))
            {
                try
                {
                    InitializeSocket();
                    // For UDP this only fixes the default remote endpoint; no packets are
                    // exchanged, so an unreachable device is not detected here.
                    theSocket.Connect(destinationEndPoint);

                    // Datagrams longer than 8192 bytes do not fit in one receive.
                    byte[] tempReadBuffer = new byte[8192];

                    //Initiate the async receive operation
                    SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                    args.RemoteEndPoint = destinationEndPoint;
                    args.Completed += new EventHandler<SocketAsyncEventArgs>(ReadDataCompleted);
                    args.SetBuffer(tempReadBuffer, 0, 8192);

                    if (!theSocket.ReceiveFromAsync(args))
                        ReadDataCompleted(this, args);
                }
                catch (SocketException ex)
                {
                    // Codes not listed below, such as a timeout, fall back to 2.
                    nErrorCode = 2;

                    switch ((int)ex.SocketErrorCode)
                    {
                        // 10048 is WSAEADDRINUSE, usually another socket already bound to the same
                        // local UDP port.
                        case 10048:
                            //Only 1 useage of an address is normally permitted.
                            nErrorCode = 6;
                            break;

                        case 10050:
                            //A socket operation encountered a dead network.
                            nErrorCode = 5;
                            break;

                        // 10056 is WSAEISCONN, mapped to the same code as the already-connected
                        // branch.
                        case 10056:
                            nErrorCode = 1;
                            break;

                        case 10061:
                            //connection refused
                            nErrorCode = 7;
                            break;
                    }
                }
                catch (ArgumentOutOfRangeException Ex)
                {
                    // The parameter name comes from the exceptions thrown in
                    // ValidateSocketParameters; a FormatException from parsing an invalid
                    // IPAddress is not caught and reaches the caller.
                    if (Ex.ParamName == "PortType")
                    {
                        nErrorCode = 3;
                    }
                    else
                    {
                        nErrorCode = 4;
                    }
                }
            }
            else
            {
                nErrorCode = 1;
            }

            return nErrorCode;
        }


        private void InitializeSocket()
        {
            // ValidateSocketParameters never returns false; it throws, and Connect turns the
            // exception into code 3 or 4.
            if(ValidateSocketParameters())
            {
                IPAddress remotedestinationIPAddress;

                // A malformed address throws here, before any socket is made or bound.
                remotedestinationIPAddress = System.Net.IPAddress.Parse(IPAddress);

                // The socket of an earlier Connect is not connected here; release it before replacing it.
                theSocket?.Close();

                //Setup how to talk to the device
                if (PortType == (int)PortTypes.ETHERNET_UDP)
                {
                    theSocket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                    
                    // Bind the receiving socket to the local port so the device can send responses back
                    IPEndPoint localEndPoint = new IPEndPoint(System.Net.IPAddress.Any, Port);
                    theSocket.Bind(localEndPoint);
                }
                else
                {
                    theSocket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                }

                destinationEndPoint = new IPEndPoint(remotedestinationIPAddress, Port);
            }
        }

        private bool ValidateSocketParameters()
        {
            bool bIsValidated = false;

            //Check the port value (if it fails, throw an exception back which will be converted to an error code when returned)
            if ((Port >= 1) && (Port <= 65535))
            {
                if ((PortType == (int)PortTypes.ETHERNET_UDP) || (PortType == (int)PortTypes.TCPIP_CLIENT))
                {
                    bIsValidated = true;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("PortType", PortType, "Invalid Port Type");
                }
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("Port", Port, "Invalid Port Number");
            }

            return bIsValidated;
        }


        
        /// <summary>
        /// Return codes: 0 all bytes sent, 2 send failed or was partial, 8 no connected socket or
        /// dataLength not positive.
        /// </summary>
        public int SendData (byte[] data, int dataLength)
        {
            int nErrorCode = 0;
            
            //Since the Socket object exists and is Open, write the data to the port
            if ((theSocket != null) && (dataLength > 0) && theSocket.Connected)
            {
                try
                {
                    // SendTo with an explicit endpoint also works on the connected TCP socket
                    // because the endpoint matches the connected one.
                    int nBytesSent = theSocket.SendTo(data, dataLength, SocketFlags.None, destinationEndPoint);

                    if (nBytesSent == dataLength)
                    {
                        nErrorCode = 0;
                    }
                    else
                    {
                        // Not all bytes were sent, so an error occured
                        nErrorCode = 2;
                    }
                }
                catch (SocketException)
                {
                    //socket specific error occured
                    nErrorCode = 2;
                }
                catch (ArgumentNullException)
                {
                    //data is null
                    nErrorCode = 2;
                }
                catch (ArgumentOutOfRangeException)
                {
                    //offset is out of range
                    nErrorCode = 2;
                }
            }
            else
            {
                nErrorCode = 8;
            }

            return nErrorCode;
        }
   

        public void Disconnect()
        {
            //Close the port if it exists and is open
            if ((theSocket != null) && theSocket.Connected)
            {
                // Disconnect throws if the socket was already closed, because Connected is read
                // first and Shutdown is outside any try.
                theSocket.Shutdown(SocketShutdown.Both);

                // UDP sockets are closed outright; TCP sockets stay allocated until Connect
                // closes and replaces them.
                if (PortType == (int)PortTypes.ETHERNET_UDP)
                {
                    theSocket.Close();
                }
                else
                {
                    try
                    {
                        theSocket.Disconnect(false);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Console.WriteLine("Socket Exception error code:{0}, error message:{1}", ex.ErrorCode, ex.Message);
                    }
                    catch (System.ObjectDisposedException)
                    {
                        Console.WriteLine("Object Disposed");
                    }
                    catch (System.PlatformNotSupportedException)
                    {
                        Console.WriteLine("Platform Not Supported");
                    }
                }
            }
        }


        public bool IsConnected()
        {
            bool bIsConnected = false;
            
            //Get the status of the port
            if (theSocket != null)
            {
                bIsConnected = theSocket.Connected;
            }

            return bIsConnected;
        }

    }
}
