/*
 * Log levels numbered from Record as 0 to Info as 3.
 */
namespace ProtoBuf.Net
{
    public enum LogLevel
    {
        Record = 0,
        Err = 1,
        Warn = 2,
        Info = 3
    }
}
