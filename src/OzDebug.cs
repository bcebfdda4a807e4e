using UnityEngine;

/// <summary>
/// Debug log entry point of the game: the arguments are joined with spaces into one line for
/// Debug.Log.
/// </summary>
public static class OzDebug
{
    public static void Log(params object[] args)
    {
        if (args == null || args.Length == 0)
        {
            return;
        }
        Debug.Log(string.Join(" ", args));
    }

    /// <summary>
    /// Clears the developer console, e.g. of the errors shown before the remote config arrived.
    /// </summary>
    public static void Clear()
    {
        Debug.ClearDeveloperConsole();
    }
}
