// The program: `dotnet run --project host [-- --data DIR] [--persistent DIR] [--verbose]`.
// Commands come on stdin (see Host.cs); a reader thread queues the lines and the frame loop takes one
// command per frame. When stdin ends the program leaves once the queued commands are done, so a script
// can pipe its commands (with `wait` where the game needs time).
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using UnityEngine;

namespace ClientHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string dataDir = null;
            string persistentDir = null;
            bool verbose = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length) dataDir = args[++i];
                else if (args[i] == "--persistent" && i + 1 < args.Length) persistentDir = args[++i];
                else if (args[i] == "--verbose" || args[i] == "-v") verbose = true;
                else
                {
                    Console.Error.WriteLine("usage: host [--data DIR] [--persistent DIR] [--verbose]");
                    return 2;
                }
            }
            Console.OutputEncoding = Encoding.UTF8;
            Console.InputEncoding = Encoding.UTF8;
            Host.SetFolders(dataDir, persistentDir);

            Console.Out.WriteLine("data: " + Application.dataPath);
            Console.Out.WriteLine("persistent: " + Application.persistentDataPath);

            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true, Name = "stdin" };

            var host = new Host(Console.Out, verbose);
            host.Start();
            reader.Start();
            while (!host.Quit)
            {
                host.Frame();
                string command;
                if (lines.TryTake(out command))
                {
                    Console.Out.WriteLine("> " + command);
                    host.Execute(command);
                    Console.Out.Flush();
                }
                else if (lines.IsCompleted)
                    break;
            }
            Application.Quit();
            return 0;
        }
    }
}
