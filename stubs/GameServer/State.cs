// Stand-in of the game's area/login/scene server: the areas it serves and what it remembers.
// Accounts, their players per area and the verify codes issued by select line live in memory and
// are written to a small JSON file after every change, so a restarted server knows them again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameServerStub
{
    /// <summary>One area (server) of the list; State is one of GameUtil.AREA_* (src/GameUtil.cs).</summary>
    public sealed class Area
    {
        public const uint AREA_NORMAL = 0;
        public const uint AREA_FULL = 1;
        public const uint AREA_NEW = 2;
        public const uint AREA_CLOSE = 3;

        public uint Id;
        public string Name;
        public uint State;
        public uint ServerId;

        /// <summary>
        /// Areas 1..count named "Server N": the last (newest) is AREA_NEW, area 12 is AREA_CLOSE
        /// (under maintenance), every tenth is AREA_FULL (still open), the rest AREA_NORMAL.
        /// </summary>
        public static List<Area> Build(int count)
        {
            var list = new List<Area>();
            for (uint id = 1; id <= count; id++)
            {
                uint state = AREA_NORMAL;
                if (id == count) state = AREA_NEW;
                else if (id == 12) state = AREA_CLOSE;
                else if (id % 10 == 0) state = AREA_FULL;
                list.Add(new Area { Id = id, Name = "Server " + id, State = state, ServerId = id });
            }
            return list;
        }
    }

    public sealed class PlayerRecord
    {
        public string Account { get; set; }
        public uint AreaId { get; set; }
        public uint PlayerId { get; set; }
        public string Name { get; set; }
        public uint Gender { get; set; }
        public uint VerifyCode { get; set; }
        /// <summary>Unix seconds of the last select line or scene login (orders "recent").</summary>
        public long LastUsed { get; set; }

        // What the scene server's player requests read and change (PlayerHandlers.cs).
        public uint Level { get; set; } = 1;
        public uint HeadType { get; set; }
        public uint Gold { get; set; } = 10000;
        public uint Coin { get; set; } = 100;
        public int Energy { get; set; } = 60;
        public uint FreeReborns { get; set; } = 1;
        public List<uint> Friends { get; set; } = new List<uint>();
        public List<string> Codes { get; set; } = new List<string>();
        public List<string> RankRewards { get; set; } = new List<string>();
        /// <summary>Null until the first scene login, which gives the welcome mail.</summary>
        public List<MailRecord> Mails { get; set; }
    }

    /// <summary>A mail with one attachment; State 1 unclaimed, 0 claimed (MailContentItem.cs).</summary>
    public sealed class MailRecord
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public string Text { get; set; }
        public uint Time { get; set; }
        public int State { get; set; } = 1;
        public int ItemId { get; set; }
        public int Num { get; set; }
    }

    public sealed class StateData
    {
        public uint NextPlayerId { get; set; } = 10001;
        public int NextMailId { get; set; } = 1;
        public List<string> Accounts { get; set; } = new List<string>();
        public List<PlayerRecord> Players { get; set; } = new List<PlayerRecord>();
    }

    /// <summary>Thread-safe store; every method takes the one lock.</summary>
    public sealed class ServerState
    {
        private readonly object m_lock = new object();
        private readonly string m_path;
        private readonly Random m_random = new Random();
        private StateData m_data = new StateData();

        public string Path { get { return m_path; } }

        public ServerState(string path)
        {
            m_path = System.IO.Path.GetFullPath(path);
            if (File.Exists(m_path))
            {
                var loaded = JsonSerializer.Deserialize<StateData>(File.ReadAllText(m_path));
                if (loaded != null)
                    m_data = loaded;
            }
        }

        public int AccountCount { get { lock (m_lock) return m_data.Accounts.Count; } }
        public int PlayerCount { get { lock (m_lock) return m_data.Players.Count; } }

        /// <summary>Remembers the account; true when it was not known before.</summary>
        public bool EnsureAccount(string account)
        {
            lock (m_lock)
            {
                if (m_data.Accounts.Contains(account))
                    return false;
                m_data.Accounts.Add(account);
                Save();
                return true;
            }
        }

        /// <summary>The account's players, most recently used first.</summary>
        public List<PlayerRecord> PlayersOf(string account)
        {
            lock (m_lock)
                return m_data.Players.Where(p => p.Account == account)
                    .OrderByDescending(p => p.LastUsed).ThenBy(p => p.AreaId).ToList();
        }

        public PlayerRecord Find(string account, uint areaId)
        {
            lock (m_lock)
                return m_data.Players.FirstOrDefault(p => p.Account == account && p.AreaId == areaId);
        }

        public PlayerRecord FindPlayer(uint playerId)
        {
            lock (m_lock)
                return m_data.Players.FirstOrDefault(p => p.PlayerId == playerId);
        }

        public bool NameTaken(uint areaId, string name)
        {
            lock (m_lock)
                return m_data.Players.Any(p => p.AreaId == areaId && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Creates the player unless the name was taken meanwhile (then null).</summary>
        public PlayerRecord Create(string account, uint areaId, string name, uint gender)
        {
            lock (m_lock)
            {
                if (NameTaken(areaId, name) || Find(account, areaId) != null)
                    return null;
                if (!m_data.Accounts.Contains(account))
                    m_data.Accounts.Add(account);
                var rec = new PlayerRecord
                {
                    Account = account,
                    AreaId = areaId,
                    // The last three digits are the area: the client reads a player's server so (RankItem.cs).
                    PlayerId = m_data.NextPlayerId++ * 1000 + areaId,
                    Name = name,
                    Gender = gender,
                    LastUsed = Now(),
                };
                m_data.Players.Add(rec);
                Save();
                return rec;
            }
        }

        /// <summary>A new random non-zero code for the player, kept until the next select line.</summary>
        public uint IssueCode(PlayerRecord rec)
        {
            lock (m_lock)
            {
                uint code = (uint)m_random.Next(100000, int.MaxValue);
                rec.VerifyCode = code;
                rec.LastUsed = Now();
                Save();
                return code;
            }
        }

        public void Touch(PlayerRecord rec)
        {
            lock (m_lock)
            {
                rec.LastUsed = Now();
                Save();
            }
        }

        /// <summary>Runs a change of the data under the lock and writes the file; gives the change's result.</summary>
        public T Change<T>(Func<StateData, T> change)
        {
            lock (m_lock)
            {
                T result = change(m_data);
                Save();
                return result;
            }
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // Called under the lock; written to a side file first so a crash never leaves half a file.
        private void Save()
        {
            string dir = System.IO.Path.GetDirectoryName(m_path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            string tmp = m_path + ".tmp";
            File.WriteAllText(tmp, JsonSerializer.Serialize(m_data, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tmp, m_path, true);
        }
    }
}
