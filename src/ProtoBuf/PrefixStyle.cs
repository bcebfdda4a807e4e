/*
 * Length-prefix styles: none, base-128 varint, or fixed 32-bit, including a big-endian variant.
 */
namespace ProtoBuf
{
    public enum PrefixStyle
    {
        None = 0,
        Base128 = 1,
        Fixed32 = 2,
        Fixed32BigEndian = 3
    }
}
