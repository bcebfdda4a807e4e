// Stand-in of the LZMA SDK's C# coder (SevenZip.CoderPropID, SevenZip.ICodeProgress, SevenZip.Compression.LZMA.Encoder/Decoder), written from the game's caller GameTools.LzmaCompress/LzmaDecompress; the coding is SharpCompress's.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    /// <summary>
    /// The encoder settings GameTools passes to Encoder.SetCoderProperties.
    /// </summary>
    public enum CoderPropID
    {
        DictionarySize,
        PosStateBits,
        LitContextBits,
        LitPosBits,
        Algorithm,
        NumFastBytes,
        MatchFinder,
        EndMarker
    }

    /// <summary>
    /// Told how far a Code call has got: bytes read and bytes written so far.
    /// </summary>
    public interface ICodeProgress
    {
        void SetProgress(Int64 inSize, Int64 outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    /// <summary>
    /// LZMA encoder over SharpCompress's LzmaStream. The settings SharpCompress lets a caller
    /// choose are used: dictionary size, fast bytes and the end marker. Position bits, literal
    /// context and position bits, algorithm and match finder are checked but the encoder keeps its
    /// own (pb 2, lc 3, lp 0, bt4); the properties header says which were used, so a Decoder set
    /// from it reads the stream back.
    /// </summary>
    public class Encoder
    {
        int mDictionarySize = 1 << 22;
        int mNumFastBytes = 32;
        bool mEndMarker;

        // The stream that WriteCoderProperties made, kept for the Code call that follows so its
        // header and its coding agree; it writes into mSink.
        LzmaStream mPending;
        SinkStream mSink;

        /// <summary>
        /// Takes settings by id. A value of the wrong type or out of range throws
        /// ArgumentException and keeps the settings set before.
        /// </summary>
        public void SetCoderProperties(CoderPropID[] propIDs, object[] properties)
        {
            if (propIDs == null || properties == null || propIDs.Length != properties.Length)
            {
                throw new ArgumentException("each property id needs one value");
            }

            int dictionarySize = mDictionarySize;
            int numFastBytes = mNumFastBytes;
            bool endMarker = mEndMarker;

            for (int i = 0; i < propIDs.Length; i++)
            {
                object value = properties[i];
                switch (propIDs[i])
                {
                    case CoderPropID.DictionarySize:
                        int size = ToInt(propIDs[i], value);
                        if (size < 1 || size > (1 << 30))
                        {
                            throw new ArgumentException("DictionarySize out of range: " + value);
                        }
                        dictionarySize = size;
                        break;
                    case CoderPropID.PosStateBits:
                        CheckRange(propIDs[i], value, 0, 4);
                        break;
                    case CoderPropID.LitContextBits:
                        CheckRange(propIDs[i], value, 0, 8);
                        break;
                    case CoderPropID.LitPosBits:
                        CheckRange(propIDs[i], value, 0, 4);
                        break;
                    case CoderPropID.Algorithm:
                        CheckRange(propIDs[i], value, 0, 2);
                        break;
                    case CoderPropID.NumFastBytes:
                        numFastBytes = CheckRange(propIDs[i], value, 5, 273);
                        break;
                    case CoderPropID.MatchFinder:
                        string finder = value as string;
                        if (finder == null || (!finder.Equals("bt2", StringComparison.OrdinalIgnoreCase)
                                               && !finder.Equals("bt4", StringComparison.OrdinalIgnoreCase)))
                        {
                            throw new ArgumentException("MatchFinder must be \"bt2\" or \"bt4\": " + value);
                        }
                        break;
                    case CoderPropID.EndMarker:
                        if (!(value is bool))
                        {
                            throw new ArgumentException("EndMarker must be a bool: " + value);
                        }
                        endMarker = (bool)value;
                        break;
                    default:
                        throw new ArgumentException("unknown property id " + propIDs[i]);
                }
            }

            mDictionarySize = dictionarySize;
            mNumFastBytes = numFastBytes;
            mEndMarker = endMarker;
            DropPending();
        }

        /// <summary>
        /// Writes the 5-byte properties header: lc/lp/pb in one byte, then the dictionary size
        /// (little-endian).
        /// </summary>
        public void WriteCoderProperties(Stream outStream)
        {
            if (mPending == null)
            {
                MakePending();
            }
            byte[] header = mPending.Properties;
            outStream.Write(header, 0, header.Length);
        }

        /// <summary>
        /// Compresses inStream, from where it stands to its end (or inSize bytes when inSize is not
        /// negative), onto outStream. outSize is not used by the encoder. The output has no header;
        /// WriteCoderProperties writes that. Neither stream is closed.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, Int64 inSize, Int64 outSize, ICodeProgress progress)
        {
            if (mPending == null)
            {
                MakePending();
            }
            LzmaStream coder = mPending;
            SinkStream sink = mSink;
            mPending = null;
            mSink = null;

            sink.Target = outStream;
            long startOut = sink.Written;
            try
            {
                byte[] buffer = new byte[1 << 16];
                long done = 0;
                while (inSize < 0 || done < inSize)
                {
                    int want = buffer.Length;
                    if (inSize >= 0 && inSize - done < want)
                    {
                        want = (int)(inSize - done);
                    }
                    int read = inStream.Read(buffer, 0, want);
                    if (read <= 0)
                    {
                        break;
                    }
                    coder.Write(buffer, 0, read);
                    done += read;
                    if (progress != null)
                    {
                        progress.SetProgress(done, sink.Written - startOut);
                    }
                }
            }
            finally
            {
                // Disposing flushes the coder and writes the end marker when one was asked for.
                coder.Dispose();
                sink.Target = null;
            }
        }

        void MakePending()
        {
            mSink = new SinkStream();
            mPending = new LzmaStream(new LzmaEncoderProperties(mEndMarker, mDictionarySize, mNumFastBytes), false, mSink);
        }

        void DropPending()
        {
            if (mPending != null)
            {
                // Nothing has been written to it and its sink has no target: disposing writes nowhere.
                mPending.Dispose();
                mPending = null;
                mSink = null;
            }
        }

        static int ToInt(CoderPropID id, object value)
        {
            if (value is int || value is uint || value is short || value is ushort || value is byte || value is sbyte || value is long)
            {
                long number = Convert.ToInt64(value);
                if (number >= int.MinValue && number <= int.MaxValue)
                {
                    return (int)number;
                }
            }
            throw new ArgumentException(id + " must be a whole number: " + value);
        }

        static int CheckRange(CoderPropID id, object value, int min, int max)
        {
            int number = ToInt(id, value);
            if (number < min || number > max)
            {
                throw new ArgumentException(id + " must be from " + min + " to " + max + ": " + value);
            }
            return number;
        }

        /// <summary>
        /// Where the LzmaStream writes: the stream of the current Code call. It never closes that
        /// stream, and with no target it drops what it is given.
        /// </summary>
        sealed class SinkStream : Stream
        {
            public Stream Target;
            public long Written;

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { return Written; } }
            public override long Position
            {
                get { return Written; }
                set { throw new NotSupportedException(); }
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                if (Target != null)
                {
                    Target.Write(buffer, offset, count);
                }
                Written += count;
            }

            public override void WriteByte(byte value)
            {
                if (Target != null)
                {
                    Target.WriteByte(value);
                }
                Written++;
            }

            public override void Flush()
            {
                if (Target != null)
                {
                    Target.Flush();
                }
            }

            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }

    /// <summary>
    /// LZMA decoder over SharpCompress's.
    /// </summary>
    public class Decoder
    {
        readonly SharpCompress.Compressors.LZMA.Decoder mDecoder = new SharpCompress.Compressors.LZMA.Decoder();

        /// <summary>
        /// Takes the 5-byte properties header an Encoder wrote.
        /// </summary>
        public void SetDecoderProperties(byte[] properties)
        {
            mDecoder.SetDecoderProperties(properties);
        }

        /// <summary>
        /// Decompresses inStream onto outStream. An outSize of -1 reads up to the end marker;
        /// otherwise outSize bytes are written. inSize is the compressed length, or -1 when unknown.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, Int64 inSize, Int64 outSize, ICodeProgress progress)
        {
            mDecoder.Code(inStream, outStream, inSize, outSize, progress == null ? null : new ProgressRelay(progress));
        }

        sealed class ProgressRelay : SharpCompress.Compressors.LZMA.ICodeProgress
        {
            readonly ICodeProgress mTarget;

            public ProgressRelay(ICodeProgress target)
            {
                mTarget = target;
            }

            public void SetProgress(long inSize, long outSize)
            {
                mTarget.SetProgress(inSize, outSize);
            }
        }
    }
}
