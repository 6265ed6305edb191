/*
 * Keeps one static TCP link to a data server. Connection opens the socket and starts a background
 * thread that pushes each received chunk onto MessageQueue, while Send writes queued outgoing
 * frames on the caller's thread. All state is static, so Instance only supplies an object on which
 * Connection can be called. A lost link, seen either as a send failure or as a cleared
 * IsConnection, goes through Reconnection, which retries with a growing delay and sets
 * TryReconnection once five attempts have failed. MessageToByteEncoder builds the length-prefixed
 * frames that are handed to Send.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using UnityEngine;
using System.Timers;
using System.Net.Sockets;
using System.Net.NetworkInformation;


namespace DataClient
{
    public class DataClient
    {

        /// <summary>
        /// Raw received chunks for the consumer, where an empty array marks the end of the link;
        /// Connection replaces it with a new queue.
        /// </summary>
        public static ConcurrentQueue<byte[]> MessageQueue = new ConcurrentQueue<byte[]>();
        static ConcurrentQueue<byte[]> SendMessageQueue = new ConcurrentQueue<byte[]>();

        static Socket _Socket;

        static DataClient _Client;

        /// <summary>
        /// Set before Connect and cleared by Close or CloseAndReconnection; Recv loops and Send
        /// writes only while it is true.
        /// </summary>
        public static bool IsConnection;

        public static int TryReconnectionNum = 0;
        /// <summary>
        /// Set once five reconnection attempts have failed; while it is true, Send no longer starts
        /// a reconnection.
        /// </summary>
        public static bool TryReconnection;

        static Thread Recving;
        static Thread Sending;

        static string _ip;
        static int _port;

        private DataClient() { }

        static ThreadStart mg;

        public static DataClient Instance()
        {
            if (_Client == null)
                _Client = new DataClient();

            return _Client;
        }
        public void Connection(string ip, int port)
        {
            // Does nothing while a socket exists, so Close must null _Socket first, as
            // CloseAndReconnection does.
            if (_Socket == null)
            {
                Debug.LogError("Connection");
                _ip = ip;
                _port = port;

                // Fresh queues, so nothing from an earlier link is decoded or sent on this one.
                MessageQueue = new ConcurrentQueue<byte[]>();
                SendMessageQueue = new ConcurrentQueue<byte[]>();
                _Socket = new Socket(SocketType.Stream, ProtocolType.Tcp);

                // Set before Connect, so the receive thread started next enters its loop at once.
                IsConnection = true;

               
                _Socket.Connect(ip,port);

                Recving = new Thread(Recv);
                Recving.Start();
            }
        }


        public static bool CloseAndReconnection()
        {

            try
            {

                Close();

                IsConnection = false;
                // The delay grows one second per earlier failure: after two failed attempts, the
                // next one waits 2000 ms.
                Thread.Sleep(1000 * TryReconnectionNum);
                Instance().Connection(_ip, _port);
                DataServerSend.Reconncetion();
            }
            catch (Exception)
            {



                // A failure bumps the counter and returns false while fewer than five attempts
                // have failed, so Reconnection tries again.
                if (TryReconnectionNum < 5)
                {
                    TryReconnectionNum++;
                    return false;
                }
            }
            return true;

        }



        static void Recv()
        {
            // Keeps the socket this thread was started for. After a reconnection _Socket points at
            // a new socket, and the catch then adds no end marker, so the new link is not reported
            // as ended.
            Socket socket = _Socket;
            try
            {
                // The loop ends when IsConnection is cleared. A closed connection or any socket
                // exception queues one empty chunk, the decoder's sign that the link has ended, and
                // ends the thread.
                while (IsConnection)
                {
                    byte[] msg = new byte[8192];
                    if (_Socket.Connected)
                    {
                        int length = _Socket.Receive(msg);
                        // Queues exactly the bytes received; a zero-length read queues an empty
                        // chunk before the loop ends.
                        MessageQueue.Enqueue(msg.Take(length).ToArray());
                        if (length == 0)
                            break;
                    }



                }
            }
            catch (Exception)
            {
                if (socket == _Socket)
                    MessageQueue.Enqueue(new byte[0]);
            }
        }


        public static void Reconnection()
        {
            if (CloseAndReconnection())
            {
                TryReconnectionNum = 0;
            }
            else
            {
                if (TryReconnectionNum < 5)
                {
                    // Recurses until CloseAndReconnection succeeds or the counter reaches five.
                    Reconnection();
                }
                else
                {
                    TryReconnection = true;
                }
            }

        }

        public static void Send(byte[] msg)
        {

            try
            {
                if (IsConnection)
                {

                    // The message is queued, then the whole queue is drained on the caller's
                    // thread with a 10 ms pause after each write.
                    SendMessageQueue.Enqueue(msg);



                    while (!SendMessageQueue.IsEmpty)
                    {
                        byte[] temp;

                        if (SendMessageQueue.TryDequeue(out temp))
                        {
                            _Socket.Send(temp);
                            Thread.Sleep(10);
                        }



                    }
                   
                   

                }
                else
                {
                    // While disconnected, the message is not queued; only a reconnection is tried,
                    // unless the attempts are used up.
                    if (!TryReconnection)
                    {
                        Reconnection();
                    }
                }
            }
            catch (Exception)
            {
                Debug.LogError("Lost Connection...");
                if (!TryReconnection)
                {
                    Reconnection();
                }

            }


        }

        public static byte[] MessageToByteEncoder(DataServerMessage.Request request)
        {
            byte[] Content = Define.DataZip.Serialize(request);

            // A frame is a 4-byte length followed by the serialized content, so a 10-byte payload
            // becomes 14 bytes.
            ByteBuffer data = ByteBuffer.GetFromPool(Content.Length + 4);
            data.WriteInt(Content.Length);
            data.WriteBytes(Content);
            byte[] bytes = new byte[data.ReadableBytes()];
            data.ReadBytes(bytes, 0, bytes.Length);
            data.Dispose();
            return bytes;

        }

        public static void Close()
        {

            if (_Socket != null)
            {
                Debug.LogError("Close Connection!!");
                try
                {
                    _Socket.Close();
                    _Socket.Dispose();
                    // Clearing _Socket lets the next Connection build a new socket; errors while
                    // closing are ignored.
                    IsConnection = false;
                    _Socket = null;
                }
                catch (Exception)
                {


                }


            }
        }
    }
}
