/*
 * Stream-based extension storage: each Begin call opens a stream, and the matching End call takes
 * that stream back.
 */
using System.IO;

namespace ProtoBuf
{
    public interface IExtension
    {
        Stream BeginAppend();
        void EndAppend(Stream stream, bool commit);
        Stream BeginQuery();
        void EndQuery(Stream stream);
        int GetLength();
    }
}
