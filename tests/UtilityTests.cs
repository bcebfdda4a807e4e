/*
 * Round-trips repetitive text through the GameTools LZMA helpers and checks the header and the
 * compression ratio.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void LzmaCompressThenDecompressGivesTheInputBack()
    {
        // i * 7919 % 1000 only yields values below 1000, so the text repeats heavily and
        // compresses well.
        var text = string.Concat(Enumerable.Range(0, 2000).Select(i => "line " + (i * 7919 % 1000) + ";"));
        byte[] input = Encoding.UTF8.GetBytes(text);
        Assert.True(input.Length > 10000);

        byte[] packed = GameTools.LzmaCompress(input);
        Assert.True(packed.Length < input.Length / 2);
        Assert.True(packed[0] < 9 * 5 * 5); // lc/lp/pb byte
        // Bytes 1 to 4 hold 1 << 23 = 8,388,608.
        Assert.Equal(1 << 23, BitConverter.ToInt32(packed, 1)); // the dictionary size asked for
        Assert.Equal(input, GameTools.LzmaDecompress(packed));
    }
}
