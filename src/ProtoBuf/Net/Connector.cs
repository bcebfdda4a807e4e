/*
 * Frames game messages over a TCP socket and passes them between the socket callbacks and the
 * caller. Connect starts an asynchronous connect whose outcome is queued as a MsgConnected.
 * ReceiveMsgs drains that queue, so OnConnectFinish, the router's connect event and FireMsg run on
 * whichever thread calls ReceiveMsgs. After a successful connect, OnReceive (or the polling
 * DirectReceive) appends bytes to one buffer, cuts out complete frames of a 12-byte header plus a
 * protobuf body, and queues the decoded messages. Receive and send failures only set m_iLost or
 * m_iWriteErr, which ReceiveMsgs turns into a Close; SendMsg writes the same header in front of
 * each serialized message.
 */
using System;
using System.Net.Sockets;
using System.IO;
using ProtoBuf;
using System.Net;
using ProtoBuf.Meta;
using game_common.net_msg;
using UnityEngine;

namespace ProtoBuf.Net
{
	//收发端消息数据结构
	public class MsgHead //pkt head.
    {
        /// <summary>
        /// Wire header layout, in order: dog flag, total frame length, host id, then a 4-byte
        /// message id. HeadSize (8) leaves out the id and StreamSize (12) includes it, and the
        /// framing code uses StreamSize as the header size.
        /// </summary>
        public const int DogHeadSize = 2;
        public const int LengthSize = 2;
        public const int HostIdSize = 4;
        public const int HeadSize = DogHeadSize + LengthSize + HostIdSize;
		public const int StreamSize = DogHeadSize + LengthSize + HostIdSize + 4;
		/// <summary>
		/// Every sent frame starts with this value, and a received frame whose first two bytes
		/// differ is rejected unless the XML-header skip applies.
		/// </summary>
		public const int DogFlag = 0xfb; 

		public UInt32 HostId;
		public UInt16 DogHead;
		/// <summary>
		/// Counts the whole frame including the 12-byte header; in the receive-side header object,
		/// zero means no header has been parsed yet for the current frame.
		/// </summary>
		public UInt16 Length;
		public UInt32 MsgId;
		public MsgHead()
		{

		}
	}

	/// <summary>
	/// Internal marker queued through m_kMsgs so the connect result reaches ReceiveMsgs instead of
	/// being handled on the socket callback; Success stays false unless OnConnect sets it, so the
	/// catch path in Connect reports a failed connect.
	/// </summary>
	internal class MsgConnected:Msg
	{
		public bool Success;
		public MsgConnected(){}
	}
	public class Connector:IDisposable
    {
        #region 处理底层接收到的数据包，转换成相应message对象  注册委托
        public delegate void MsgDebugDelegate(Msg msg, bool send);

        /// <summary>
        /// Raised for every message sent (send = true, before serialization) and every message
        /// delivered by ReceiveMsgs (send = false); being static, it sees traffic from all
        /// connectors.
        /// </summary>
        public static event MsgDebugDelegate OnDebugMsg;

        MsgRouter m_kRouter = null;
        #endregion

        /// <summary>
        /// Number of bytes skipped when a received stream begins with the XML header bytes checked
        /// in the receive loops instead of a dog flag.
        /// </summary>
        public const int FlashSecureSize = 0xbd;
        public Connector(MsgRouter kRouter)
        {
            m_kRouter = kRouter;
        }

        /// <summary>
        /// Header of the frame currently being parsed; it persists across receive calls so a partly
        /// received frame's header is not decoded twice.
        /// </summary>
        private MsgHead m_kHead = new MsgHead();
        protected Socket m_kSock = null;
        /// <summary>
        /// Receive buffer size; a frame whose declared length exceeds it is treated as a protocol
        /// error.
        /// </summary>
        protected int m_iBufSize = 32000;
        protected byte[] m_bBuffer = null;
        /// <summary>
        /// m_iReceived is the count of valid bytes in m_bBuffer and m_iMsgStart the offset of the
        /// first unparsed frame, so the pending bytes are m_bBuffer[m_iMsgStart..m_iReceived).
        /// </summary>
        protected int m_iReceived = 0;
        //默认读与写出错
        protected uint m_iReadMsg = 0;
        /// <summary>
        /// m_iLost and m_iWriteErr are set to 1 by the receive and send paths on failure;
        /// ReceiveMsgs checks them to close the socket, and SendMsg refuses to send while either is
        /// set.
        /// </summary>
        protected int m_iLost = 0;
        protected int m_iWriteErr = 0;
        protected int m_iServerPort;
        /// <summary>
        /// True only while the receive loop should run: set after a successful connect, cleared on
        /// any receive failure or Close so OnReceive and DirectReceive stop.
        /// </summary>
        protected bool m_bOnRead = false;
        protected int m_iConnectId = 0;
        /// <summary>
        /// Queues carrying decoded messages and error text from socket callbacks to ReceiveMsgs;
        /// Connect creates them with capacity 2^7 = 128.
        /// </summary>
        protected RingBuffer<Msg> m_kMsgs = null;
        protected RingBuffer<string> m_kErrLogs = null;
        protected Exception mException;
        protected int m_iMsgStart = 0;  //报文开始位置
        //==============
        private MsgHead m_kSendHead = new MsgHead();
        //
        protected UInt32 m_iSendMsg = 1;

        public virtual void Dispose()
        {
             Close();
        }

        public uint ReadMsgCount
        {
            get { return m_iReadMsg; }
        }


        /// <summary>
        /// Resets all per-connection state and replaces both queues, so anything still queued from
        /// an earlier connection is discarded, then begins an asynchronous IPv4 TCP connect whose
        /// result arrives in OnConnect.
        /// </summary>
        public virtual void Connect(string addr, int iPort)
        {
            ++m_iConnectId;
            m_iWriteErr = 0;
            m_iLost = 0;
            m_iMsgStart = 0;
            m_kHead.Length = 0;
            m_iServerPort = iPort;
            m_kMsgs = new RingBuffer<Msg>(7);
            m_kErrLogs = new RingBuffer<string>(7);
            m_kSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint host = null;
            m_iReceived = 0;
            m_bOnRead = false;
            m_bBuffer = null;
            try
            {
                IPAddress[] address = Dns.GetHostAddresses(addr);
                // Only the first resolved address is tried; if DNS returns none, indexing throws
                // and the catch below queues a failed connect.
                host = new IPEndPoint(address[0].Address, iPort);
                DebugConsole.Log("Connect: " + host.ToString());
                Debug.Log(string.Format("socket connect:{0}:{1}", addr, iPort));
                // Completion runs OnConnect, which only queues the result; the connection is not
                // usable for sending or receiving until ReceiveMsgs processes it.
                m_kSock.BeginConnect(host, OnConnect, m_kSock);
            }catch(Exception e)
            {
                Debug.Log(string.Format("socket connect:{0} fail,{1}", addr, e.ToString()));
                m_kErrLogs.WriteOne(string.Format("Network, on connect err:{0}", e.ToString()));
                mException = e;
                // Clearing the socket makes the queued failure take the branch of OnConnectFinish
                // that fires the connect event directly.
                m_kSock = null;
                m_kMsgs.WriteOne(new MsgConnected());
            }
        }

        /// <summary>
        /// Runs from ReceiveMsgs when the MsgConnected marker is dequeued. On success it allocates
        /// the receive buffer and arms the first asynchronous receive, which then re-arms itself in
        /// OnReceive. On failure the router gets FireConnectEvent(false), through Close when a
        /// socket remains or directly when it was already cleared.
        /// </summary>
        protected virtual void OnConnectFinish(bool bSuccess)
        {

            Debug.Log(string.Format("on connect finish :{0}", bSuccess));
            if (bSuccess)
            {
                Debug.Log(string.Format("socket connect finish, success, state:{0} ,{1}, {2}", m_kSock, m_iLost, m_bOnRead));
                m_kRouter.FireConnectEvent(true);
                m_bBuffer = new byte[m_iBufSize];
                m_iReceived = 0;
                m_bOnRead = true;
                m_kSock.BeginReceive(m_bBuffer, 0, m_bBuffer.Length, 0, OnReceive, m_kSock);
            }
            else
            {
                if (m_kSock != null)
                {
                    Close();
                }
                else
                {
                    Debug.Log(string.Format("socket connect finish, fail, state:{0} ,{1}, {2}", m_kSock, m_iLost, m_bOnRead));
                    m_bOnRead = false;
                    m_kRouter.FireConnectEvent(false);
                }
            }
        }

        /// <summary>
        /// Clears m_bOnRead before closing so a receive callback that completes afterwards returns
        /// without touching the buffer or re-arming. The router is told of the disconnect before
        /// the socket is shut down, errors from Shutdown or Close are only logged, and the
        /// reference is cleared either way. With no socket it does nothing, so repeated calls fire
        /// the event once.
        /// </summary>
        public virtual void Close()
        {
            if (m_kSock != null)
            {
                string strStack = StackTraceUtility.ExtractStackTrace();
                Debug.Log(string.Format("socket close. info:{0} ,{1}, {2}", m_iLost, m_bOnRead, strStack));
                m_bOnRead = false;
                m_kRouter.FireConnectEvent(false);
                try
                {
                    if (m_kSock.Connected)
                    {
                        m_kSock.Shutdown(SocketShutdown.Both);
                    }
                    m_kSock.Close();
                }
                catch (Exception e)
                {
                    m_bOnRead = false;
                    mException = e;
                    DebugConsole.Log(string.Format("Network, close, error:{0}", mException.Message));
                    Logger.Log(string.Format("Network, close, error:{0}", mException.Message), LogLevel.Err);
                }
                m_kSock = null;
            }
        }

        /// <summary>
        /// Drains the queues filled by the socket callbacks: logs queued errors, then either closes
        /// on a recorded failure or delivers queued messages in order to the router. Closing nulls
        /// m_kSock, so on later calls isConnected is false and Close is not repeated; while a
        /// failure flag stays set, messages still in the queue are not delivered.
        /// </summary>
        public virtual void ReceiveMsgs()
        {
            while (m_kErrLogs != null)
            {
                string strErr = m_kErrLogs.ReadOne();
                if (strErr == null)
                {
                    break;
                }
                Debug.Log(strErr);
                Logger.Log(strErr, LogLevel.Err);
            }
            if (m_kMsgs == null)
            {
                return;
            }
            if (m_iLost > 0)
            {
                if (isConnected)
                {
                    Debug.Log(string.Format("socket close on lost."));
                    Close(); //连接中断导致错误
                }
                return;
            }
            if (m_iWriteErr > 0)
            {
                if (isConnected)
                {
                    Debug.Log(string.Format("socket close on lost."));
                    Close(); //连接中断导致错误	 
                }
                return;
            }
            while (true)
            {
                Msg kMsg = m_kMsgs.ReadOne();
                if (kMsg == null)
                {
                    break;
                }
                //连接回复，
                if (kMsg.GetType() == typeof(MsgConnected))
                {
                    MsgConnected con = (MsgConnected)kMsg;
                    OnConnectFinish(con.Success);
                }
                else
                {
                    m_kRouter.FireMsg(kMsg);
                    // Heartbeat messages are left out of the receive log.
                    if (kMsg.GetType() != typeof(MsgPingPackage) && kMsg.GetType() != typeof(MsgPongPackage))
                        GameUtil.Log(string.Format("Recieve:{0}", kMsg.getClassName()));
                    if (OnDebugMsg != null)
                    {
                        OnDebugMsg(kMsg, false);
                    }
                }

            }
        }

        /// <summary>
        /// BeginConnect completion callback. It only records the outcome and queues it; on failure
        /// the socket is cleared so OnConnectFinish fires the failure event instead of closing.
        /// </summary>
        protected virtual void OnConnect(IAsyncResult iar)
        {
            bool bSuccess = false;
            try
            {
                m_kSock.EndConnect(iar);
                bSuccess = true;
            }
            catch (Exception e)
            {
                bSuccess = false;
                m_kErrLogs.WriteOne(string.Format("Network, on connect err:{0}", e.ToString()));
                mException = e;
                Debug.Log(string.Format("OnConnect, receive error:{0}", e.Message));
                m_kSock = null;
            }
            Debug.Log(string.Format("socket connect state:{0} ,{1}, {2}", m_kSock, m_iLost, m_bOnRead));
            var msg = new MsgConnected();
            msg.Success = bSuccess;
            m_kMsgs.WriteOne(msg);
        }

        public virtual bool CheckNetOK()
        {
            return m_kSock != null;
        }

        /// <summary>
        /// Drops the message with only a debug log when there is no socket, after a recorded send
        /// or receive failure, or before the connect has completed. Otherwise it frames the message
        /// as dog flag, length, host id (always 0) and message id, each in BitConverter's platform
        /// byte order, follows them with the protobuf body, and starts an asynchronous send.
        /// </summary>
        public virtual void SendMsg(Msg msg)
        {
            if (m_kSock == null || m_iWriteErr > 0 || m_iLost > 0)
            {
                Debug.Log(string.Format("send msg {0}, return for not connected", msg.GetType().ToString()));
                return;
            }
            if (!isSocketConnected)
            {
                Debug.Log(string.Format("send msg {0}, return for socket connect is not finished.", msg.GetType().ToString()));
                return;
            }
            if (OnDebugMsg != null)
            {
                OnDebugMsg(msg, true);
            }
            if (msg.GetType() != typeof(MsgPingPackage) && msg.GetType() != typeof(MsgPongPackage)
                && msg.GetType() != typeof(MsgRequestFrameSync))
                GameUtil.Log(string.Format("Send:{0}", msg.getClassName()));

            MemoryStream buf = new MemoryStream(32);
            long iPos0 = buf.Position;
            UInt32 iMsgId = msg.MsgId;
            m_kSendHead.DogHead = MsgHead.DogFlag;
            // Length is written as 0 first and patched once the body size is known.
            m_kSendHead.Length = 0;
            m_kSendHead.HostId = 0;
            m_kSendHead.MsgId = iMsgId;
            byte[] bData = BitConverter.GetBytes(m_kSendHead.DogHead);
            buf.Write(bData, 0, MsgHead.DogHeadSize); // write the dog flag
            long iPos2 = buf.Position;
            bData = BitConverter.GetBytes(m_kSendHead.Length);
            buf.Write(bData, 0, MsgHead.LengthSize); // write the length
            bData = BitConverter.GetBytes(m_kSendHead.HostId);
            buf.Write(bData, 0, MsgHead.HostIdSize); // write the host id
            bData = BitConverter.GetBytes(m_kSendHead.MsgId);
            buf.Write(bData, 0, 4); // write the message id
            ProtoWriter kWriter = new ProtoWriter(buf, RuntimeTypeModel.Default, null);
            msg.Write(kWriter);
            kWriter.Close();
            // Length covers the whole frame, header included: a 20-byte body gives 12 + 20 = 32,
            // matching the receiver's body size of Length - StreamSize. The cast keeps the low 16
            // bits, so a frame over 65535 bytes carries a wrapped length.
            UInt16 iMsgLen = (UInt16)(buf.Position - iPos0);

            bData = BitConverter.GetBytes(iMsgLen);
            long iPos3 = buf.Position;
            // Seek back to the length slot right after the dog flag, overwrite it, and restore the
            // end position so Position again equals the frame size.
            buf.Position = iPos2;
            buf.Write(bData, 0, MsgHead.LengthSize);
            buf.Position = iPos3;
            m_iSendMsg++;

            if (m_kSock != null)
            {
                try
                {
                    // GetBuffer returns the stream's whole backing array, which can be longer than
                    // the frame, so only Position bytes are sent.
                    bData = buf.GetBuffer();
                    SocketError err;
                    m_kSock.BeginSend(bData, 0, (int)buf.Position, SocketFlags.None, out err, SendCallback, this);
                }
                catch (Exception e)
                {
                    mException = e;
                    Debug.Log(string.Format("Network, send msg error:{0}", mException.Message));
                    Logger.Log(string.Format("Network, send msg error:{0}", mException.Message), LogLevel.Err);
                    Close();
                }
            }
            else
            {
                Debug.Log(string.Format("send msg, return for stage:{0}", m_kSock));
            }
        }

        /// <summary>
        /// Send completion; any failure sets m_iWriteErr, which blocks further sends and makes the
        /// next ReceiveMsgs close the connection.
        /// </summary>
        protected virtual void SendCallback(IAsyncResult ar)
        {
            try
            {
                SocketError err;
                m_kSock.EndSend(ar, out err);
            }
            catch (SocketException e)
            {
               m_iWriteErr = 1;
               Debug.Log(string.Format("write callback exception :{0},{1},{2}", e.Message, e.ToString(), e.ErrorCode));
            }
            catch (Exception e)
            {
                m_iWriteErr = 1;
                Debug.Log(string.Format("write callback exception :{0},{1}", e.Message, e.ToString()));
            }
        }

        private ushort MakeDogFlag()
        {
            uint ulMsgId = m_iSendMsg;
            uint ulServerPort = (uint)m_iServerPort;
            uint key2 = 89303;
            uint key3 = 191;
            uint key4 = 2923;
            uint iValue1 = ulMsgId * key3;
            uint iValue2 = iValue1 & key2;
            uint iValue3 = iValue2 % (ulServerPort << 4);
            uint iValue4 = iValue3 ^ key4;
            uint iValue5 = iValue4 & 0xffff;
            ushort iValue6 = (ushort)iValue5;
            return iValue6;
        }

        /// <summary>
        /// Moves the unparsed tail to the front so the next receive appends after it and a partial
        /// frame stays contiguous. Example: m_iReceived 100 and m_iMsgStart 80 copy 20 bytes to
        /// offset 0, leaving m_iReceived 20 and m_iMsgStart 0. The cached m_kHead stays valid
        /// because its header bytes move with the frame.
        /// </summary>
        private void CompactBuffer()
        {
            if (m_iMsgStart > 0)
            {
                int remain = m_iReceived - m_iMsgStart;
                Buffer.BlockCopy(m_bBuffer, m_iMsgStart, m_bBuffer, 0, remain);
                m_iReceived = remain;
                m_iMsgStart = 0;
            }
        }

        public Exception LastException
        {
            set { mException = value;  }
            get { return mException; }
            
        }

        /// <summary>
        /// True whenever a socket object exists, even while its connect is still pending;
        /// isSocketConnected also requires the socket to report Connected.
        /// </summary>
        public bool isConnected
        {
            get { return m_kSock != null; }
        }


        public bool isSocketConnected
        {
            get { return m_kSock != null  && m_kSock.Connected; }
        }

        /// <summary>
        /// Polling counterpart of OnReceive: reads only when Socket.Available reports data so the
        /// synchronous Receive does not wait, then runs the same framing loop. It does nothing
        /// until a successful connect has set m_bOnRead.
        /// </summary>
        public virtual void DirectReceive()
        {
            if (m_kSock == null)
            {
                return;
            }
            if (!m_bOnRead)
            {
                return;
            }
            try
            {
                int size = m_kSock.Available;
                if (size <= 0)
                {
                    return;
                }
                // Appends after the bytes already held, into the space left (buffer length minus
                // m_iReceived).
                int bytes = m_kSock.Receive(m_bBuffer, m_iReceived, m_bBuffer.Length - m_iReceived, 0);
                // A zero-byte read means the peer closed the stream.
                if (bytes <= 0)
                {
                    m_kErrLogs.WriteOne("Network: on receive,  receive data error");
                    m_iLost = 1; //连接断开
                    m_bOnRead = false;
                    return;
                }
                m_iReceived += bytes;
                while (true)
                {
                    int len = m_iReceived - m_iMsgStart;
                    // Fewer than 12 pending bytes cannot hold a header yet.
                    if (len < MsgHead.StreamSize)
                    {
                        CompactBuffer();
                        return;
                    }
                    int offset;
                    // A nonzero Length means this frame's header was decoded on an earlier pass
                    // and is reused.
                    if (m_kHead.Length == 0)
                    {
                        offset = m_iMsgStart;
                        m_kHead.DogHead = BitConverter.ToUInt16(m_bBuffer, offset);
                        offset += MsgHead.DogHeadSize;
                        m_kHead.Length = BitConverter.ToUInt16(m_bBuffer, offset);
                        offset += MsgHead.LengthSize;
                        m_kHead.HostId = BitConverter.ToUInt32(m_bBuffer, offset);
                        offset += MsgHead.HostIdSize;
                        m_kHead.MsgId = BitConverter.ToUInt32(m_bBuffer, offset);
                    }

                    if (m_kHead.DogHead != MsgHead.DogFlag)
                    {

                        // Not a framed message: if the buffer starts with the bytes the code logs
                        // as an XML head, wait until FlashSecureSize bytes have arrived and skip
                        // that many before parsing again; any other mismatch ends the connection.
                        // This test looks at the start of the buffer, not at m_iMsgStart.
                        if (m_bBuffer[0] == 0x3c && m_bBuffer[1] == 0x3f && m_bBuffer[2] == 0x78 && m_bBuffer[3] == 0x6d && m_bBuffer[4] == 0x6c)
                        {
                            if (m_iReceived < FlashSecureSize)
                            {
                                return;
                            }
                            Debug.Log(string.Format("skip xml head :{0}", m_iReceived));
                            m_iMsgStart += FlashSecureSize;
                            m_kHead.Length = 0;
                            continue;
                        }
                        else
                        {
                            m_kErrLogs.WriteOne("Network: on receive, Dog flag error");
                            m_iLost = 1; //连接断开
                            m_bOnRead = false;
                            return;
                        }
                    }

                    // A length below the header size or larger than the buffer could never be
                    // completed, so the connection is marked lost.
                    if (m_kHead.Length < MsgHead.StreamSize || m_kHead.Length > m_bBuffer.Length)
                    {
                        m_kErrLogs.WriteOne("Network: on receive, message length error");
                        m_iLost = 1; //连接断开
                        m_bOnRead = false;
                        return;
                    }

                    // Incomplete frame: keep the cached header and wait for more bytes. Example:
                    // 50 bytes are held and a 32-byte frame is consumed, leaving 18 bytes of a
                    // 40-byte frame; those 18 move to the front and the next 22 bytes complete it.
                    if (len < m_kHead.Length)
                    {//从m_iReceived可以没有收完一个完整的消息，则继续接受
                        CompactBuffer();
                        return;//此时的m_iMsgStart标志没有读取到一个完整消息的起始地址，下次读取的时候要递归的调用重新开始读消息
                    }
                    m_iReadMsg++;
                    // An id the router cannot create gives null; that frame's bytes are skipped,
                    // though it still counts in m_iReadMsg.
                    Msg kMsg = m_kRouter.CreateMsg(m_kHead.MsgId, null);
                    if (kMsg != null)
                    {//给接下来的可Msg赋值
                        // The body is read in place from the buffer, starting after the 12-byte
                        // header and spanning Length - 12 bytes.
                        MemoryStream stream = new MemoryStream(m_bBuffer, m_iMsgStart + MsgHead.StreamSize, m_kHead.Length - MsgHead.StreamSize);
                        ProtoReader kReader = new ProtoReader(stream, RuntimeTypeModel.Default, null);
                        kMsg.Read(kReader);
                        m_kMsgs.WriteOne(kMsg);
                    }
                    //一次可能读取出来多个完整的消息，更新m_iMsgStart
                    m_iMsgStart += m_kHead.Length;
                    m_kHead.Length = 0;
                    // The buffer is fully consumed, so both offsets rewind and the next read
                    // starts at offset 0 without copying.
                    if (m_iMsgStart == m_iReceived)
                    {
                        m_iMsgStart = 0;
                        m_iReceived = 0;
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log(string.Format("socket read error{0}", e.ToString()));
                m_kErrLogs.WriteOne(string.Format("Network: on receive, error:{0}", e.Message)); ;
                m_iLost = 1; //连接断开
                m_bOnRead = false;
            }
        }

        /// <summary>
        /// Asynchronous receive callback. Each path that waits for more data re-arms BeginReceive
        /// at m_iReceived before returning. Paths that detect a failure set m_iLost and return
        /// without re-arming, which ends the receive loop until the next connect.
        /// </summary>
        public virtual void OnReceive(IAsyncResult ar)
        {
            // Close clears m_bOnRead first, so a receive that completes after closing stops here.
            if (!m_bOnRead)
            {
                return;
            }
            if (m_kSock == null)
            {
                m_bOnRead = false;
                return;
            }
            try
            {
                Socket s = m_kSock;
                int bytes = m_kSock.EndReceive(ar);
                if (bytes <= 0)
                {
                    m_kErrLogs.WriteOne("Network: on receive,  receive data error");
                    m_iLost = 1; //连接断开
                    m_bOnRead = false;
                    return;
                }
                m_iReceived += bytes;
                // Same framing as DirectReceive; the differences are the BeginReceive calls before
                // each return that waits for data.
                while (true)
                {
                    int len = m_iReceived - m_iMsgStart;
                    if (len < MsgHead.StreamSize)
                    {
                        CompactBuffer();
                        m_kSock.BeginReceive(m_bBuffer, m_iReceived, m_bBuffer.Length - m_iReceived, 0, OnReceive, s);
                        return;
                    }
                    int offset;
                    if (m_kHead.Length == 0)
                    {
                        offset = m_iMsgStart;
                        m_kHead.DogHead = BitConverter.ToUInt16(m_bBuffer, offset);
                        offset += MsgHead.DogHeadSize;
                        m_kHead.Length = BitConverter.ToUInt16(m_bBuffer, offset);
                        offset += MsgHead.LengthSize;
                        m_kHead.HostId = BitConverter.ToUInt32(m_bBuffer, offset);
                        offset += MsgHead.HostIdSize;
                        m_kHead.MsgId = BitConverter.ToUInt32(m_bBuffer, offset);
                    }
                    if (m_kHead.DogHead != MsgHead.DogFlag)
                    {
                        if (m_bBuffer[0] == 0x3c && m_bBuffer[1] == 0x3f && m_bBuffer[2] == 0x78 && m_bBuffer[3] == 0x6d && m_bBuffer[4] == 0x6c)
                        {
                            if (m_iReceived < FlashSecureSize)
                            {
                                m_kSock.BeginReceive(m_bBuffer, m_iReceived, m_bBuffer.Length - m_iReceived, 0, OnReceive, s);
                                return;
                            }
                            m_iMsgStart += FlashSecureSize;
                            m_kHead.Length = 0;
                            continue;
                        }
                        else
                        {
                            m_kErrLogs.WriteOne("Network: on receive, Dog flag error");
                            m_iLost = 1; //连接断开
                            m_bOnRead = false;
                            return;
                        }
                    }

                    if (m_kHead.Length < MsgHead.StreamSize || m_kHead.Length > m_bBuffer.Length)
                    {
                        m_kErrLogs.WriteOne("Network: on receive, message length error");
                        m_iLost = 1; //连接断开
                        m_bOnRead = false;
                        return;
                    }

                    if (len < m_kHead.Length)
                    {//从m_iReceived可以没有收完一个完整的消息，则继续接受
                        CompactBuffer();
                        m_kSock.BeginReceive(m_bBuffer, m_iReceived, m_bBuffer.Length - m_iReceived, 0, OnReceive, s);
                        return;//此时的m_iMsgStart标志没有读取到一个完整消息的起始地址，下次读取的时候要递归的调用重新开始读消息
                    }

                    m_iReadMsg++;
                    Msg kMsg = m_kRouter.CreateMsg(m_kHead.MsgId, null);
                    if (kMsg != null)
                    {//给接下来的可Msg赋值
                        MemoryStream stream = new MemoryStream(m_bBuffer, m_iMsgStart + MsgHead.StreamSize, m_kHead.Length - MsgHead.StreamSize);
                        ProtoReader kReader = new ProtoReader(stream, RuntimeTypeModel.Default, null);
                        kMsg.Read(kReader);
                        m_kMsgs.WriteOne(kMsg);
                    }
                    //一次可能读取出来多个完整的消息，更新m_iMsgStart
                    m_iMsgStart += m_kHead.Length;
                    m_kHead.Length = 0;
                    if (m_iMsgStart == m_iReceived)
                    {
                        m_iMsgStart = 0;
                        m_iReceived = 0;
                        // The whole buffer is free again, so receive into it from offset 0.
                        m_kSock.BeginReceive(m_bBuffer, 0, m_bBuffer.Length, 0, OnReceive, s);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log(string.Format("socket write error{0}", e.ToString()));
                m_kErrLogs.WriteOne(string.Format("Network: on receive, error:{0}", e.Message)); ;
                m_iLost = 1; //连接断开
                m_bOnRead = false;
            }
        }
    }


    /// <summary>
    /// Forwards to Unity's Debug.Log; the level argument is not used.
    /// </summary>
    public class Logger
    {
        public Logger()
        {

        }

        public static void Log(string strLog, LogLevel iLevel)
        {
            Debug.Log(strLog);
        }
    }
}
