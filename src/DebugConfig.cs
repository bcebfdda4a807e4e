/// <summary>
/// Developer switches. Both are off in a normal build.
/// </summary>
public static class DebugConfig
{
    /// <summary>
    /// True only in a build compiled with the ZL symbol (a developer's own build; his server is
    /// DebugIPAddress.ZL). Then a new dialog hides the open ones instead of closing them, and
    /// closing it shows them again.
    /// </summary>
    public static bool definedZL()
    {
#if ZL
        return true;
#else
        return false;
#endif
    }

    /// <summary>
    /// When true, the console's message flow also leaves out the high-frequency messages (frame
    /// sync and ping/pong are always left out). Off, so the flow shows every other message.
    /// </summary>
    public static bool IngoreHighFrequencyMsgInMsgFlow()
    {
        return false;
    }
}
