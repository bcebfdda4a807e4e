/*
 * Keeps a TCP connection through a Connector and adds a heartbeat on top of the message routing it
 * inherits. Update must be called with the frame delta. It drains received messages, logs and
 * clears any receive exception, closes the connection when no pong has come for over 30 seconds,
 * and sends a ping every 5 seconds. The pong handler resets the timeout and derives latency from
 * the last ping time; isNetworkSlow judges that latency together with the time since the last
 * pong.
 */
using ProtoBuf.Net;
using OzNet.Common;
using UnityEngine;
using game_common.net_msg;

namespace OzNet.Client
{
    public class OzTcpClient : MsgRouter
    {
        private const float PING_INTERVAL = 5.0f;
        private const float NETWORK_SLOW_THRESHOLD = 3.0f;

        // 连接器
        public delegate Connector MakeConnector();
        /// <summary>
        /// Optional factory; when set, Connect uses it instead of building a plain Connector for
        /// this router.
        /// </summary>
        public MakeConnector OnMakeConnector;
        private Connector m_kNet;

        private float m_fPingTimer;
        private float m_fPongTimer;
        private float m_fLastPingTime;
        private float m_fLastPongTime;
        private float m_fLatency;

        public uint account_id;
        public string username;

        // 构造函数
        public OzTcpClient()
        {
            Init();
            m_kNet = null;
        }

        // 单例
        public static OzTcpClient instance
        {
            get
            {
				return NSingleton.GetScriptSingleton<OzTcpClient>(true);
            }
        }

        /// <summary>
        /// Registers this client with the factory registrar when one exists, tracks connect results
        /// in m_bLinking and listens for pong messages.
        /// </summary>
        protected virtual void Init()
        {
            if (OzFactoryRegistor.instance != null)
            {
                OzFactoryRegistor.instance.Register(this);
            }
            connectResultHandler += new ConnectResult(netChangeHanlder);
            AddMessageListener<MsgPongPackage>(OnPongMsg, 0);
        }

        // 连接某服
        public virtual void Connect(string addr, int iPort)
        {
            // Closes any previous connector before replacing it.
            if (m_kNet != null)
            {
                m_kNet.Close();
            }

            if (OnMakeConnector != null)
            {
                m_kNet = OnMakeConnector();
            }
            else
            {
                m_kNet = new Connector(this);
            }

            m_kNet.Connect(addr, iPort);

			// Starts the heartbeat clocks fresh so a new connection is not judged timed out by old
			// pong times.
			m_fPongTimer = 0.0f;
			m_fPingTimer = 0.0f;
			m_fLastPongTime = Time.realtimeSinceStartup;
        }

        // 是否连接中
        private bool m_bLinking = false;
        public virtual bool IsLinking()
        {
            return m_bLinking;
        }

        protected virtual void netChangeHanlder(bool bConnect)
        {
            m_bLinking = bConnect;
        }

        public void ResetPongTime()
        {
            m_fPongTimer = 0.0f;
            m_fLastPongTime = Time.realtimeSinceStartup;
        }

        protected virtual void OnPongMsg(Msg msg, MsgRouter router)
        {
            m_fPongTimer = 0.0f;
            m_fLastPongTime = Time.realtimeSinceStartup;
            // Half the round trip, e.g. a ping sent at 10.0 s and a pong at 10.4 s give 0.2 s.
            m_fLatency = (m_fLastPongTime - m_fLastPingTime) / 2;
        }

        public virtual bool isNetworkSlow()
        {
            // Slow when latency tops 3 seconds or no pong has arrived for over 8 seconds.
            return getLatency() > NETWORK_SLOW_THRESHOLD || Time.realtimeSinceStartup - m_fLastPongTime > 8.0f;
        }

        public virtual float getLatency()
        {
            return m_fLatency;
        }

        public virtual void Update(float fDelta)
        {
            if (m_kNet == null) return;
			
            // receive
            m_kNet.ReceiveMsgs();
            // Receive errors are logged once and cleared so the next frame does not report them
            // again.
            if (m_kNet.LastException != null)
            {
                DebugConsole.Log(string.Format("TcpClient, receive error:{0}", m_kNet.LastException.Message));
                Logger.Log(string.Format("TcpClient, receive error:{0}", m_kNet.LastException.Message), LogLevel.Err);
                m_kNet.LastException = null;
            }

            if (!m_kNet.isConnected) return;

            float now = Time.realtimeSinceStartup;
            m_fPongTimer += fDelta;
            // Either clock can trip the 30 second timeout: the summed frame deltas or the real
            // time since the last pong.
            if (m_fPongTimer > 30.0f || now - m_fLastPongTime > 30.0f)
            {
                DebugConsole.Log(string.Format("TcpClient, lost connect, pong time out"));
                Logger.Log(string.Format("TcpClient, lost connect, pong time out"), LogLevel.Err);
                // close connection
                Close();
                return;
            }

			// ping
            m_fPingTimer += fDelta;
			if (m_fPingTimer >= PING_INTERVAL)
			{
				m_fPingTimer = 0;
				// send ping
				MsgPingPackage ping = new MsgPingPackage();
				SendMsg(ping);
				// Recorded after sending so OnPongMsg can measure the round trip.
				m_fLastPingTime = Time.realtimeSinceStartup;
			}
        }
		
        public void SendMsg(Msg msg)
        {
            if (m_kNet != null)
            {
                m_kNet.SendMsg(msg);
            }
        }
        public bool isConnected
        {
            get
            {
                return (m_kNet != null && m_kNet.isConnected);
            }

        }
        public void Close()
        {
            if (m_kNet != null)
            {
                m_kNet.Close();
            }
        }
        public bool isSocketConnected
        {
            get
            {
                return (m_kNet != null && m_kNet.isSocketConnected);
            }

        }
        public uint ReadMsgCount
        {
            get
            {
                if (m_kNet != null)
                {
                    return m_kNet.ReadMsgCount;
                }
                else
                {
                    return 0;
                }
            }
        }
    }

}
