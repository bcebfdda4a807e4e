/*
 * Lets a type hand out its IExtension, with a flag named createIfMissing.
 */
namespace ProtoBuf
{
    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
