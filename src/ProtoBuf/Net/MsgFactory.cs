using System;
using System.Collections.Generic;

namespace ProtoBuf.Net
{
    /// <summary>
    /// Maps a message id to a creator. Registration is done before connecting; CreateMsg is then
    /// called on the socket thread and gives a new message each call.
    /// </summary>
    public class MsgFactory
    {
        private Dictionary<uint, Func<Msg>> m_creators = new Dictionary<uint, Func<Msg>>();

        public void RegCreator<T>() where T : Msg, new()
        {
            m_creators[new T().MsgId] = () => new T();
        }

        // Unknown ids give null; the caller skips the frame.
        public Msg CreateMsg(uint msgId, object arg)
        {
            Func<Msg> creator;
            return m_creators.TryGetValue(msgId, out creator) ? creator() : null;
        }
    }
}
