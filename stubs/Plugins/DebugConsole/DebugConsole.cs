// Stand-in of the DebugConsole script (the in-game log and command console), written from the game's callers: Connector, OzTcpClient, OzFirstPass and DebugConsoleController log to it, open or close it and register commands; Run is the console's input line (the host's `console` command).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// There is no console window: every line goes to standard output through Debug.Log (errors too,
/// with an "[error]" mark, so that they do not reach the game's error reporting a second time).
/// Commands are kept by name.
/// </summary>
public static class DebugConsole
{
    /// <summary>
    /// A console command: takes the typed words (the command's name first) and returns what the
    /// console shows.
    /// </summary>
    public delegate object DebugCommand(params string[] args);

    static readonly Dictionary<string, DebugCommand> sCommands = new Dictionary<string, DebugCommand>();

    /// <summary>
    /// Whether the console window is shown. Lines are logged either way.
    /// </summary>
    public static bool IsOpen { get; set; }

    public static void Log(object message)
    {
        Debug.Log("[DebugConsole] " + message);
    }

    /// <summary>
    /// The color is how the window would show the line; standard output has none.
    /// </summary>
    public static void Log(object message, Color color)
    {
        Log(message);
    }

    public static void LogError(object message)
    {
        Debug.Log("[DebugConsole] [error] " + message);
    }

    /// <summary>
    /// Adds a command, or replaces the one of the same name.
    /// </summary>
    public static void RegisterCommand(string commandString, DebugCommand commandCallback)
    {
        sCommands[commandString] = commandCallback;
    }

    /// <summary>
    /// A typed line: the first word names the command, which gets all the words (its name first); the
    /// result is logged and returned. A command that throws is reported as the engine reports a script's
    /// exception, and the game goes on.
    /// </summary>
    public static object Run(string line)
    {
        string[] args = (line ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        DebugCommand command;
        object result;
        if (args.Length == 0 || !sCommands.TryGetValue(args[0], out command))
            result = "no command " + line;
        else
        {
            try { result = command(args); }
            catch (Exception e) { Debug.LogException(e); result = e.Message; }
        }
        Log(line + ": " + result);
        return result;
    }
}
