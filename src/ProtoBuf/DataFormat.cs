/*
 * Wire encoding choices for values, with explicit numbers 0 to 4.
 */
namespace ProtoBuf
{
    public enum DataFormat
    {
        Default = 0,
        ZigZag = 1,
        TwosComplement = 2,
        FixedSize = 3,
        Group = 4
    }
}
