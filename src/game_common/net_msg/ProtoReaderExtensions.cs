using ProtoBuf;

namespace game_common.net_msg
{
    /// <summary>
    /// reader.ReadBytes(), which the messages call and protobuf-net's reader names AppendBytes.
    /// </summary>
    public static class ProtoReaderExtensions
    {
        public static byte[] ReadBytes(this ProtoReader reader)
        {
            return ProtoReader.AppendBytes(null, reader);
        }
    }
}
