/*
 * Acts as the far end of one TCP connection for socket tests. A background thread accepts a single
 * client on a loopback port that the OS picks. It splits the client's byte stream into frames by a
 * 12-byte header, queues each frame's id and body in Received, and passes it to OnFrame on that
 * same thread. Tests answer with Send, using bytes built by Frame, and turn received bodies back
 * into messages with Decode. Dispose closes the client and the listener, which ends the reading
 * thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;

namespace Tests.Support
{
    /// <summary>
    /// A listener on 127.0.0.1 for one client: it reads the client's frames and sends raw bytes back.
    /// </summary>
    public sealed class FrameServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port; the Port property reads the chosen one back once
        /// Start has run.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient client;
        NetworkStream stream;
        public readonly BlockingCollection<(uint id, byte[] body)> Received = new BlockingCollection<(uint, byte[])>();
        /// <summary>
        /// Runs on the reader thread, not the test's, so a handler that calls Send answers from
        /// there while the next frame waits.
        /// </summary>
        public Action<FrameServer, uint, byte[]> OnFrame;

        public FrameServer()
        {
            listener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        void Run()
        {
            // Errors from the socket once it is closed, such as after Dispose, end the loop here
            // rather than escaping the background thread.
            try
            {
                client = listener.AcceptTcpClient();
                stream = client.GetStream();
                // The header layout matches what Frame writes, in BitConverter's machine byte
                // order: bytes 0-1 hold the flag, 2-3 the total length including the header, 4-7
                // zero, and 8-11 the message id.
                var head = new byte[12];
                while (true)
                {
                    // A false return means the client closed the connection, so the thread just
                    // stops.
                    if (!ReadExactly(head, 12)) return;
                    // The length counts the header as well: a 5-byte body arrives with length 17,
                    // and 17 - 12 = 5 bytes are read as the body.
                    int length = BitConverter.ToUInt16(head, 2);
                    uint id = BitConverter.ToUInt32(head, 8);
                    var body = new byte[length - 12];
                    if (!ReadExactly(body, body.Length)) return;
                    Received.Add((id, body));
                    OnFrame?.Invoke(this, id, body);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked for, so this loops until count bytes have
        /// arrived; a read of 0 means the stream ended.
        /// </summary>
        bool ReadExactly(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        public void Send(byte[] bytes)
        {
            // Blocks until the reader thread has accepted the client and set stream, giving up
            // after five seconds.
            SpinWait.SpinUntil(() => stream != null, 5000);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>
        /// A non-negative length is written into the header as it is, so a test can send a header
        /// that disagrees with its body; the default -1 writes the true value, the body length plus
        /// 12.
        /// </summary>
        public static byte[] Frame(uint id, byte[] body, ushort flag = 0xfb, int length = -1)
        {
            var ms = new MemoryStream();
            ms.Write(BitConverter.GetBytes(flag), 0, 2);
            ms.Write(BitConverter.GetBytes((ushort)(length < 0 ? body.Length + 12 : length)), 0, 2);
            ms.Write(BitConverter.GetBytes(0u), 0, 4);
            ms.Write(BitConverter.GetBytes(id), 0, 4);
            ms.Write(body, 0, body.Length);
            return ms.ToArray();
        }

        public static byte[] Frame(Msg msg)
        {
            var body = new MemoryStream();
            var writer = new ProtoWriter(body, RuntimeTypeModel.Default, null);
            msg.Write(writer);
            // Closing the writer flushes everything it has buffered into body before ToArray reads
            // it.
            writer.Close();
            return Frame(msg.MsgId, body.ToArray());
        }

        public static T Decode<T>(byte[] body) where T : Msg, new()
        {
            var msg = new T();
            msg.Read(new ProtoReader(new MemoryStream(body), RuntimeTypeModel.Default, null));
            return msg;
        }

        public void Dispose()
        {
            // client is still null if nobody connected. Stopping the listener also makes a pending
            // AcceptTcpClient throw, which Run's catch absorbs.
            try { client?.Close(); } catch (Exception) { }
            listener.Stop();
        }
    }
}
