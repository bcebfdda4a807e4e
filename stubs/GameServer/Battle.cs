// Stand-in of the game's scene server: battles (dungeons) between clients in the scene.
// The console's `battle [team] [<seconds>s] <n>…` invites the n-th clients in the scene (1 = the first
// to log in to the scene, in the order `list` shows them): each gets MsgNotifyInviteEnterDungeon and
// answers with MsgRequestEnterDungeon. A player's tank: born place = its place in the command, camp
// 1 and 2 by turns in a team battle, its own camp in a melee. Frames (60 a second) are relayed to the
// dungeon; a fire with a target takes DAMAGE from the target's hp (0: dead, dead_count+1) and gives it
// to the shooter's damagesum and score; a pick of a lying item takes it (a later pick of it is
// dropped). 10 s in, a supply plane is announced and 2 s later its item lies at drop place 1. A team
// battle sends MsgUpdateBaseRangeInfo every second: tanknum [0, camp 1, camp 2] counts the tanks alive,
// the bar moves 5 a second toward the camp with more. When the time is up: MsgNotifyGameOver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using game_common.net_msg;
using ProtoBuf.Net;

namespace GameServerStub
{
    public sealed class Dungeon
    {
        public uint Id;
        public uint Type;           // src/BattleType.cs: TEAM 1, MELEE 2
        public int Seconds;
        public DateTime Start = DateTime.UtcNow;
        public bool Over;
        public int Progress = 100;
        public readonly List<Member> Members = new List<Member>();
        public readonly List<PickItemInfo> Items = new List<PickItemInfo>();

        public uint Frame { get { return (uint)((DateTime.UtcNow - Start).TotalSeconds * 60); } }
        public uint FramesLeft { get { return (uint)Math.Max(0, Seconds * 60 - (int)Frame); } }
    }

    public sealed class Member
    {
        public Session Session;
        public DungeonPlayerInfo Info;
        public bool Entered, Loaded;
    }

    public static class Battle
    {
        public const uint TEAM = 1, MELEE = 2;
        public const int MAX_HP = 1000, DAMAGE = 100;
        public const string FAIL_NO_DUNGEON = "战场已关闭";
        static readonly List<Dungeon> s_dungeons = new List<Dungeon>();
        static uint s_nextId;

        /// <summary>The console command; false when it was not understood.</summary>
        public static bool Command(string[] words)
        {
            bool team = false;
            int seconds = 120;
            var scene = Program.Sessions().Where(x => x.ScenePlayerId != 0).ToList();
            var chosen = new List<Session>();
            foreach (string w in words.Skip(1))
            {
                int n;
                if (w == "team") team = true;
                else if (w.EndsWith("s") && int.TryParse(w.TrimEnd('s'), out n) && n > 0) seconds = n;
                else if (int.TryParse(w, out n) && n >= 1 && n <= scene.Count && !chosen.Contains(scene[n - 1])) chosen.Add(scene[n - 1]);
                else
                {
                    Program.Log(null, "battle: '" + w + "' is no client in the scene (" + scene.Count + " there)");
                    return false;
                }
            }
            if (chosen.Count == 0)
                return false;
            Dungeon d = Start(team, seconds, chosen);
            Program.Log(null, "battle: dungeon " + d.Id + " (" + (team ? "team" : "melee") + ", " + seconds + " s) for " + string.Join(" ", chosen.Select(x => "#" + x.Number)));
            return true;
        }

        public static Dungeon Start(bool team, int seconds, List<Session> sessions)
        {
            var d = new Dungeon { Type = team ? TEAM : MELEE, Seconds = seconds };
            for (int i = 0; i < sessions.Count; i++)
            {
                PlayerRecord p = Program.State.FindPlayer(sessions[i].ScenePlayerId);
                var info = new DungeonPlayerInfo
                {
                    player_id = p.PlayerId, name = p.Name, level = 1, camp = team ? (uint)(i % 2 + 1) : (uint)(i + 1),
                    born_place = i + 1, hp = MAX_HP, state = 0,
                    tankdata = new TankData { type = 101, maxhp = MAX_HP, lefthp = MAX_HP, damage = DAMAGE, speed_move = 3500, reload_cd = 3000, rotation_body = 60, rotation_turret = 100 },
                };
                d.Members.Add(new Member { Session = sessions[i], Info = info });
            }
            lock (s_dungeons)
            {
                d.Id = ++s_nextId;
                s_dungeons.Add(d);
            }
            foreach (Member m in d.Members)
                Send(m, new MsgNotifyInviteEnterDungeon { dungeonid = d.Id, ip = Handlers.IP, port = (uint)Program.Port });
            Task.Run(() => Run(d));
            return d;
        }

        static async Task Run(Dungeon d)
        {
            for (int second = 1; !d.Over; second++)
            {
                await Task.Delay(1000);
                lock (d)
                {
                    if (d.Over)
                        return;
                    if (second == 10)
                        Broadcast(d, new MsgNotifyPickItemPrepared());
                    if (second == 12)
                    {
                        var item = new PickItemInfo { id = 1, type = 1, born_place = 1, count = 1, time = 60 };
                        d.Items.Add(item);
                        Broadcast(d, new MsgNotifyAddPickItem { data = item });
                    }
                    if (d.Type == TEAM)
                    {
                        int[] alive = { 0, 0, 0 };
                        foreach (Member m in d.Members.Where(x => x.Loaded && x.Info.state == 0))
                            alive[m.Info.camp]++;
                        d.Progress = Math.Max(0, Math.Min(200, d.Progress + 5 * Math.Sign(alive[1] - alive[2])));
                        var range = new MsgUpdateBaseRangeInfo { progressbar = d.Progress };
                        range.tanknum.AddRange(alive);
                        Broadcast(d, range);
                    }
                }
                if (second >= d.Seconds)
                    End(d);
            }
        }

        /// <summary>The time is up (or a test ends it early): every player who entered hears MsgNotifyGameOver.</summary>
        public static void End(Dungeon d)
        {
            lock (d)
            {
                if (d.Over)
                    return;
                d.Over = true;
                Broadcast(d, new MsgNotifyGameOver());
            }
        }

        /// <summary>The session's newest dungeon and its place there.</summary>
        static Member Find(Session s, out Dungeon dungeon)
        {
            lock (s_dungeons)
                for (int i = s_dungeons.Count - 1; i >= 0; i--)
                    foreach (Member m in s_dungeons[i].Members)
                        if (m.Session == s)
                        {
                            dungeon = s_dungeons[i];
                            return m;
                        }
            dungeon = null;
            return null;
        }

        /// <summary>The battle's requests; false for any other message.</summary>
        public static bool Handle(Session s, Msg msg)
        {
            Dungeon d;
            Member me = Find(s, out d);
            switch (msg)
            {
                case MsgRequestEnterDungeon m:
                    if (me == null || d.Over || d.Id != m.invite_dungeonid)
                    {
                        s.Send(new MsgResponseEnterDungeon { dungeonid = m.invite_dungeonid, failreason = FAIL_NO_DUNGEON });
                        return true;
                    }
                    lock (d)
                    {
                        me.Entered = true;
                        s.Send(new MsgResponseEnterDungeon { dungeonid = d.Id, framestart = d.Frame, frameleft = d.FramesLeft, sceneid = 0, battletype = d.Type, ip = Handlers.IP, port = (uint)Program.Port });
                    }
                    return true;
                case MsgRequestLoadOver m:
                    if (me == null || !me.Entered)
                        return true;
                    lock (d)
                    {
                        me.Loaded = true;
                        s.Send(new MsgResponseLoadOver { framestart = d.Frame, frameleft = d.FramesLeft });
                        var all = new MsgNotifyPlayerAdd();
                        all.data.AddRange(d.Members.Where(x => x.Loaded).Select(x => x.Info));
                        all.pick_items.AddRange(d.Items);
                        s.Send(all);
                        var add = new MsgNotifyPlayerAdd();
                        add.data.Add(me.Info);
                        foreach (Member other in d.Members.Where(x => x != me && x.Entered))
                            Send(other, add);
                    }
                    return true;
                case MsgRequestFrameSync m:
                    if (me == null || !me.Loaded)
                        return true;
                    lock (d)
                    {
                        var notify = new MsgNotifyFrameSync();
                        foreach (PlayerFrameSyncInfo f in m.data)
                        {
                            f.playerid = me.Info.player_id;
                            Member target = d.Members.FirstOrDefault(x => x.Info.player_id == f.targetid && x.Loaded);
                            if (f.fire != 0 && target != null && target.Info.state == 0 && me.Info.state == 0)
                            {
                                target.Info.hp = Math.Max(0, target.Info.hp - DAMAGE);
                                me.Info.damagesum += DAMAGE;
                                me.Info.add_score += DAMAGE;
                                if (target.Info.hp == 0)
                                {
                                    target.Info.state = 1;
                                    target.Info.dead_count++;
                                }
                                notify.player_update.Add(target.Info);
                                notify.player_update.Add(me.Info);
                            }
                            PickItemInfo item = d.Items.FirstOrDefault(x => x.id == f.pick_id);
                            if (item != null)
                                d.Items.Remove(item);
                            else
                                f.pick_id = 0;
                            notify.data.Add(f);
                        }
                        Broadcast(d, notify);
                    }
                    return true;
                case MsgRequestLeaveDungeon m:
                    s.Send(new MsgResponseLeaveDungeon());
                    if (me == null)
                        return true;
                    lock (d)
                    {
                        d.Members.Remove(me);
                        Broadcast(d, new MsgNotifyPlayerLeave { playerid = me.Info.player_id });
                    }
                    if (d.Members.Count == 0)
                    {
                        End(d);
                        lock (s_dungeons)
                            s_dungeons.Remove(d);
                    }
                    return true;
            }
            return false;
        }

        static void Broadcast(Dungeon d, Msg msg)
        {
            foreach (Member m in d.Members.Where(x => x.Entered))
                Send(m, msg);
        }

        static void Send(Member m, Msg msg)
        {
            try { m.Session.Send(msg); }
            catch (Exception ex) { Program.Log(m.Session, "   send failed: " + ex.Message); }
        }
    }
}
