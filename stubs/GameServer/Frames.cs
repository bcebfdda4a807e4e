// Stand-in of the game's area/login/scene server: the frame format it speaks.
// Same layout as the client's Connector (ProtoBuf.Net): a 12-byte little-endian header
//   UInt16 flag 0xFB, UInt16 total length (header included), UInt32 host id (0), UInt32 message id
// followed by the protobuf body that the message's own Write produced (no length prefix).
using System;
using System.Buffers.Binary;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;

namespace GameServerStub
{
    public static class Frames
    {
        public const ushort Flag = 0xFB;
        public const int HeaderSize = 12;
        // The client drops the link on a frame longer than its 32000-byte receive buffer.
        public const int MaxLength = 32000;

        /// <summary>One frame as read off the wire; Msg is null when the id is not registered.</summary>
        public sealed class Frame
        {
            public uint MsgId;
            public int Length;
            public Msg Msg;
        }

        public static byte[] Encode(Msg msg)
        {
            var body = new MemoryStream();
            var writer = new ProtoWriter(body, RuntimeTypeModel.Default, null);
            msg.Write(writer);
            writer.Close();

            int length = HeaderSize + (int)body.Length;
            if (length > MaxLength)
                throw new InvalidOperationException(msg.getClassName() + " is " + length + " bytes, more than the client accepts");
            var frame = new byte[length];
            BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(0), Flag);
            BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(2), (ushort)length);
            BinaryPrimitives.WriteUInt32LittleEndian(frame.AsSpan(4), 0u);
            BinaryPrimitives.WriteUInt32LittleEndian(frame.AsSpan(8), msg.MsgId);
            body.Position = 0;
            body.Read(frame, HeaderSize, (int)body.Length);
            return frame;
        }

        /// <summary>
        /// Reads the next frame; null when the peer closed the link cleanly between frames.
        /// A bad flag or length throws, as the client's Connector would drop the link.
        /// </summary>
        public static Frame Read(Stream stream, MsgFactory factory)
        {
            var header = new byte[HeaderSize];
            if (!ReadExactly(stream, header, HeaderSize, true))
                return null;
            ushort flag = BinaryPrimitives.ReadUInt16LittleEndian(header.AsSpan(0));
            int length = BinaryPrimitives.ReadUInt16LittleEndian(header.AsSpan(2));
            uint msgId = BinaryPrimitives.ReadUInt32LittleEndian(header.AsSpan(8));
            if (flag != Flag)
                throw new InvalidDataException("bad frame flag 0x" + flag.ToString("X4"));
            if (length < HeaderSize || length > MaxLength)
                throw new InvalidDataException("bad frame length " + length);

            var body = new byte[length - HeaderSize];
            ReadExactly(stream, body, body.Length, false);

            var frame = new Frame { MsgId = msgId, Length = length, Msg = factory.CreateMsg(msgId, null) };
            if (frame.Msg != null)
            {
                var reader = new ProtoReader(new MemoryStream(body), RuntimeTypeModel.Default, null);
                frame.Msg.Read(reader);
            }
            return frame;
        }

        // false only when the stream ends before the first byte and that is allowed.
        private static bool ReadExactly(Stream stream, byte[] buf, int count, bool endAllowed)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0)
                {
                    if (got == 0 && endAllowed)
                        return false;
                    throw new EndOfStreamException("link closed inside a frame");
                }
                got += n;
            }
            return true;
        }
    }
}
