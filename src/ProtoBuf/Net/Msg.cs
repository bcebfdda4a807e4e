using System;

namespace ProtoBuf.Net
{
    /// <summary>
    /// Base of every protocol message: the id that frames it, and the hand-written Read/Write that
    /// each message overrides.
    /// </summary>
    [Serializable]
    public class Msg
    {
        protected uint _MsgId;

        public uint MsgId
        {
            get { return _MsgId; }
        }

        public virtual void Read(ProtoReader reader)
        {
        }

        public virtual void Write(ProtoWriter writer)
        {
        }

        public string getClassName()
        {
            return GetType().Name;
        }
    }
}
