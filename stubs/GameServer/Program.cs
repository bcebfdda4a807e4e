// Stand-in of the game's area/login/scene server, on 127.0.0.1.
// One process plays all three roles the client talks to: the area list, the login server (accounts,
// players per area, random names, create player, select line) and the scene server (scene login, the
// player's requests: PlayerHandlers.cs).
// Select line points the client back at this same address and port.
//
//   dotnet run --project stubs/GameServer -- <port> [--state FILE] [--areas N] [--no-tutorial]
//   dotnet run --project stubs/GameServer -- --port <port> ...
// (--no-tutorial: new players are made with the battle tutorial finished)
//
// Console commands on stdin: list | drop | drop <n> | battle [team] [<seconds>s] <n>... (Battle.cs) |
// quit | help. When stdin ends the server keeps running. One line per received and sent message goes to
// stdout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using game_common.net_msg;
using ProtoBuf.Net;

namespace GameServerStub
{
    /// <summary>One client link and what it has told the server so far.</summary>
    public sealed class Session
    {
        public int Number;
        public TcpClient Client;
        public NetworkStream Stream;
        public string Remote;
        public DateTime Since = DateTime.Now;
        public string Account;      // set by a login request
        public uint AreaId;         // set by choose area (or an SDK login that names an area)
        public uint ScenePlayerId;  // set by a good scene login
        private readonly object m_sendLock = new object();
        private int m_closed;

        public bool Closed { get { return m_closed != 0; } }

        public void Send(Msg msg)
        {
            byte[] frame = Frames.Encode(msg);
            lock (m_sendLock)
                Stream.Write(frame, 0, frame.Length);
            Program.Log(this, "-> " + Program.Describe(msg));
        }

        /// <summary>Ends sending now and closes the link a moment later, so the last reply gets through.</summary>
        public void CloseAfterSend()
        {
            try { Client.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { }
            Task.Delay(1000).ContinueWith(_ => Close());
        }

        public void Close()
        {
            if (Interlocked.Exchange(ref m_closed, 1) != 0)
                return;
            try { Client.Close(); } catch (Exception) { }
        }

        public override string ToString()
        {
            return "#" + Number + " " + Remote + " account=" + (Account ?? "-") + " area=" + AreaId
                + " scene-player=" + ScenePlayerId + " since " + Since.ToString("HH:mm:ss");
        }
    }

    public static class Program
    {
        public static int Port;
        public static ServerState State;
        public static List<Area> Areas;
        public static bool NoTutorial;
        public static readonly MsgFactory Factory = new MsgFactory();

        private static readonly object s_logLock = new object();
        private static readonly Dictionary<int, Session> s_sessions = new Dictionary<int, Session>();
        private static int s_nextSession;
        private static TcpListener s_listener;
        private static readonly CancellationTokenSource s_quit = new CancellationTokenSource();

        public static int Main(string[] args)
        {
            int port = -1;
            int areaCount = 23;
            string statePath = "gameserver-state.txt";
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if ((a == "--port" || a == "-p") && i + 1 < args.Length) port = ParseInt(args[++i], -1);
                else if (a == "--state" && i + 1 < args.Length) statePath = args[++i];
                else if (a == "--areas" && i + 1 < args.Length) areaCount = ParseInt(args[++i], 23);
                else if (a == "--no-tutorial") NoTutorial = true;
                else if (!a.StartsWith("-") && port < 0) port = ParseInt(a, -1);
                else { Usage("unknown argument: " + a); return 2; }
            }
            if (port < 0 || port > 65535) { Usage("a port is needed"); return 2; }
            if (areaCount < 1) areaCount = 1;

            RegisterMessages(Factory);
            Areas = Area.Build(areaCount);
            State = new ServerState(statePath);

            s_listener = new TcpListener(IPAddress.Loopback, port);
            s_listener.Start();
            // Port 0 asks the system for a free port; the replies carry the real one.
            Port = ((IPEndPoint)s_listener.LocalEndpoint).Port;
            Log(null, "GameServer listening on 127.0.0.1:" + Port + ", " + Areas.Count + " areas, state file "
                + State.Path + " (" + State.AccountCount + " accounts, " + State.PlayerCount + " players)");

            var console = new Thread(ConsoleLoop) { IsBackground = true, Name = "console" };
            console.Start();

            AcceptLoop().GetAwaiter().GetResult();
            Log(null, "GameServer stopped");
            return 0;
        }

        private static int ParseInt(string s, int fallback)
        {
            int v;
            return int.TryParse(s, out v) ? v : fallback;
        }

        private static void Usage(string why)
        {
            Console.Error.WriteLine("GameServer: " + why);
            Console.Error.WriteLine("usage: GameServer <port> | --port <port>  [--state FILE] [--areas N] [--no-tutorial]");
        }

        /// <summary>The same twenty register classes the client's OzFactoryRegistorImpl calls.</summary>
        public static void RegisterMessages(MsgFactory f)
        {
            Login_register.Register(f);
            PlayerMsg_register.Register(f);
            Player_register.Register(f);
            Artemis_register.Register(f);
            Scene_register.Register(f);
            SceneMsg_register.Register(f);
            Dungeon_register.Register(f);
            DungeonData_register.Register(f);
            DaemonToolCS_register.Register(f);
            DB_register.Register(f);
            Crew_register.Register(f);
            TankData_register.Register(f);
            GuildMsg_register.Register(f);
            GuildBattleMsg_register.Register(f);
            Friends_register.Register(f);
            RankListMsg_register.Register(f);
            ShopMsg_register.Register(f);
            VipMsg_register.Register(f);
            RedBreadMsg_register.Register(f);
            ActivityMsg_register.Register(f);
        }

        private static async Task AcceptLoop()
        {
            while (!s_quit.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await s_listener.AcceptTcpClientAsync(s_quit.Token);
                }
                catch (Exception) when (s_quit.IsCancellationRequested)
                {
                    break;
                }
                catch (SocketException ex)
                {
                    Log(null, "accept failed: " + ex.Message);
                    continue;
                }
                client.NoDelay = true;
                var s = new Session
                {
                    Number = Interlocked.Increment(ref s_nextSession),
                    Client = client,
                    Stream = client.GetStream(),
                    Remote = client.Client.RemoteEndPoint.ToString(),
                };
                lock (s_sessions)
                    s_sessions[s.Number] = s;
                Log(s, "connected");
                _ = Task.Factory.StartNew(() => Serve(s), TaskCreationOptions.LongRunning);
            }
        }

        private static void Serve(Session s)
        {
            string why = "closed by client";
            try
            {
                while (true)
                {
                    Frames.Frame frame = Frames.Read(s.Stream, Factory);
                    if (frame == null)
                        break;
                    if (frame.Msg == null)
                    {
                        Log(s, "<- unknown message id " + frame.MsgId + " (" + frame.Length + " bytes), ignored");
                        continue;
                    }
                    Log(s, "<- " + Describe(frame.Msg));
                    try
                    {
                        Handlers.Handle(s, frame.Msg);
                    }
                    catch (Exception ex) when (!(ex is System.IO.IOException || ex is SocketException || ex is ObjectDisposedException))
                    {
                        // A fault in one handler is logged; the link stays up, as a real server's would.
                        Log(s, "   handler failed: " + ex);
                    }
                }
            }
            catch (Exception ex)
            {
                why = s.Closed ? "closed by server" : ex.GetType().Name + ": " + ex.Message;
            }
            s.Close();
            lock (s_sessions)
                s_sessions.Remove(s.Number);
            Log(s, "disconnected (" + why + ")");
        }

        public static List<Session> Sessions()
        {
            lock (s_sessions)
                return s_sessions.Values.OrderBy(x => x.Number).ToList();
        }

        private static void ConsoleLoop()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                switch (words[0].ToLowerInvariant())
                {
                    case "list":
                        {
                            var all = Sessions();
                            Log(null, all.Count + " client(s)");
                            foreach (var s in all)
                                Log(null, "  " + s);
                            break;
                        }
                    case "drop":
                        {
                            var all = Sessions();
                            if (words.Length > 1)
                            {
                                int n = ParseInt(words[1].TrimStart('#'), -1);
                                all = all.Where(x => x.Number == n).ToList();
                                if (all.Count == 0)
                                {
                                    Log(null, "no client #" + words[1].TrimStart('#'));
                                    break;
                                }
                            }
                            Log(null, "dropping " + all.Count + " client(s)");
                            foreach (var s in all)
                                s.Close();
                            break;
                        }
                    case "battle":
                        if (!Battle.Command(words))
                            Log(null, "usage: battle [team] [<seconds>s] <n>... (the n-th clients in the scene, 1 = the first)");
                        break;
                    case "quit":
                    case "exit":
                        Log(null, "quitting");
                        s_quit.Cancel();
                        s_listener.Stop();
                        foreach (var s in Sessions())
                            s.Close();
                        return;
                    case "help":
                        Log(null, "commands: list | drop | drop <n> | battle [team] [<seconds>s] <n>... | quit");
                        break;
                    default:
                        Log(null, "unknown command '" + words[0] + "' (list | drop | drop <n> | battle ... | quit)");
                        break;
                }
            }
            Log(null, "stdin closed; still serving (stop with Ctrl+C or a signal)");
        }

        public static void Log(Session s, string text)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + (s == null ? "" : "#" + s.Number + " ") + text;
            lock (s_logLock)
                Console.Out.WriteLine(line);
        }

        /// <summary>Message name and its public fields on one line, e.g. MsgRequestLogin{username="a"}.</summary>
        public static string Describe(object msg)
        {
            string text = DescribeValue(msg, 0);
            return text.Length > 2000 ? text.Substring(0, 2000) + "..." : text;
        }

        private static string DescribeValue(object v, int depth)
        {
            if (v == null) return "null";
            if (v is string str) return "\"" + str + "\"";
            if (v is System.Collections.IList list)
            {
                var parts = new List<string>();
                foreach (object item in list)
                    parts.Add(DescribeValue(item, depth + 1));
                return "[" + string.Join(", ", parts) + "]";
            }
            if (v is Msg && depth < 8)
            {
                var parts = new List<string>();
                var type = v.GetType();
                foreach (var f in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                    parts.Add(f.Name + "=" + DescribeValue(f.GetValue(v), depth + 1));
                foreach (var p in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                    if (p.DeclaringType != typeof(Msg) && p.GetIndexParameters().Length == 0)
                        parts.Add(p.Name + "=" + DescribeValue(p.GetValue(v), depth + 1));
                return type.Name + "{" + string.Join(", ", parts) + "}";
            }
            return v.ToString();
        }
    }
}
