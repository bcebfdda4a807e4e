/*
 * Extends IProtoSerializer with callback support: a check for each callback type and a call that
 * runs that callback on a value with a serialization context.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    internal interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
