/*
 * Compresses and decompresses byte arrays with the LZMA coder from the 7-Zip SDK, all in memory.
 * The compressed form is the coder's 5-byte properties header followed by the stream. It carries
 * an end marker and no stored size. LzmaDecompress reads that header back, so it only accepts
 * output in this layout.
 */
using UnityEngine;
using System;

using System.IO;
using SevenZip;
using SevenZip.Compression;
using SevenZip.Compression.LZMA;

public class GameTools {

    public static byte[] LzmaCompress(byte[] inpbuf)
    {
        //COMPRESS
        //specify some properties:
        CoderPropID[] propIDs = {
            CoderPropID.DictionarySize,
            CoderPropID.PosStateBits,
            CoderPropID.LitContextBits,
            CoderPropID.LitPosBits,
            CoderPropID.Algorithm,
            CoderPropID.NumFastBytes,
            CoderPropID.MatchFinder,
            CoderPropID.EndMarker
        };
        // Values map in order to propIDs: an 8 MiB dictionary (1 << 23), 2 position bits, 3
        // literal-context bits, 2 literal-position bits, algorithm 1, 128 fast bytes, the bt4
        // match finder and an end marker.
        object[] properties = {
            1 << 23,
            2,
            3,
            2,
            1,
            128,   // ?? fast Bytes
            "bt4",  // matchfinder: [hc4|bt4]
            true
        };

        //use LZMA encoder:
        Encoder coder = new Encoder();
        coder.SetCoderProperties(propIDs, properties);

        MemoryStream inputStream = new MemoryStream(inpbuf);
        MemoryStream outputStream = new MemoryStream();

        // The properties header is written first; LzmaDecompress copies exactly these first 5
        // bytes.
        coder.WriteCoderProperties(outputStream);
        // Sizes of -1 mean the whole input is read and no length is recorded. This is why the end
        // marker is needed.
        coder.Code(inputStream, outputStream, -1, -1, null);

        return outputStream.ToArray();
    }

    public static byte[] LzmaDecompress(byte[] inpbuf)
    {
        //DECOMPRESS
        Decoder decoder = new Decoder();
        byte[] propByte = new byte[5];
        // Input shorter than 5 bytes makes this copy throw.
        System.Array.Copy(inpbuf, propByte, 5);
        decoder.SetDecoderProperties(propByte);

        MemoryStream compressedStream = new MemoryStream(inpbuf);
        // Seeking from the current position 0 skips the header, so decoding starts at the stream.
        compressedStream.Seek(5, SeekOrigin.Current);
        MemoryStream outStream = new MemoryStream();
        // With no stored size, the output length of -1 leaves the decoder to stop at the end
        // marker.
        decoder.Code(compressedStream, outStream, -1, -1, null);

        return outStream.ToArray();
    }
}
