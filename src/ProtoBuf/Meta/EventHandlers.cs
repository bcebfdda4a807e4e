/*
 * Two handler delegates that follow the .NET event pattern of a sender plus an arguments object.
 */
namespace ProtoBuf.Meta
{
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);

    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
