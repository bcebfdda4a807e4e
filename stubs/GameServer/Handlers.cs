// Stand-in of the game's area/login/scene server: what it answers to each request.
// Every reply is built from the request and from what this link and the state file already know
// (the account that logged in on the link, the area it chose, the account's players per area, the
// verify code that select line issued). Messages not handled here are logged and get no reply.
using System;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using ProtoBuf.Net;

namespace GameServerStub
{
    public static class Handlers
    {
        // GameUtil.SCENE_MAIN in src/GameUtil.cs: the main scene the client loads after entering.
        public const string SCENE_MAIN = "GameUI";
        public const string IP = "127.0.0.1";
        public const int MAX_NAME_LENGTH = 12;

        // Texts the client shows as they are, in the language of its own screens.
        public const string FAIL_EMPTY_ACCOUNT = "账号不能为空";
        public const string FAIL_NOT_LOGGED_IN = "请先登录";
        public const string FAIL_NO_AREA = "请先选择区域";
        public const string FAIL_UNKNOWN_AREA = "该服务器不存在";
        public const string FAIL_AREA_CLOSED = "服务器维护中，请选择其它服务器!";
        public const string FAIL_EMPTY_NAME = "角色名不能为空";
        public const string FAIL_NAME_TOO_LONG = "角色名太长";
        public const string FAIL_NAME_CHARS = "角色名含有非法字符";
        public const string FAIL_NAME_TAKEN = "角色名已被使用";
        public const string FAIL_HAS_PLAYER = "该账号在此服务器已有角色";
        public const string FAIL_NO_PLAYER = "角色不存在";
        public const string FAIL_NOT_YOURS = "角色不属于该账号";
        public const string FAIL_BAD_CODE = "登录校验失败，请重新登录";

        private static readonly DateTime s_start = DateTime.UtcNow;
        private static readonly Random s_random = new Random();

        public static void Handle(Session s, Msg msg)
        {
            switch (msg)
            {
                case MsgPingPackage m: OnPing(s, m); break;
                case MsgStartPing m: OnStartPing(s, m); break;
                case MsgRequestAreaInfo m: OnAreaInfo(s, m); break;
                case MsgRequestCheckServer m: OnCheckServer(s, m); break;
                case MsgRequestPublishVersion m: OnPublishVersion(s, m); break;
                case MsgRequestLogin m: OnLogin(s, m.username, 0); break;
                case MsgFnRequestLogin m: OnLogin(s, !string.IsNullOrEmpty(m.name) ? m.name : m.uid, m.areaid); break;
                case MsgIosRequestLogin m: OnLogin(s, !string.IsNullOrEmpty(m.username) ? m.username : m.suid, 0); break;
                case MsgRequestChooseArea m: OnChooseArea(s, m); break;
                case MsgRequestRandomName m: OnRandomName(s, m); break;
                case MsgRequestCreatePlayer m: OnCreatePlayer(s, m); break;
                case MsgRequestSelectLine m: OnSelectLine(s, m); break;
                case MsgSceneLogin m: OnSceneLogin(s, m); break;
                default:
                    if (!PlayerHandlers.Handle(s, msg) && !Battle.Handle(s, msg))
                        Program.Log(s, "   (" + msg.getClassName() + " is not handled by the stand-in; no reply)");
                    break;
            }
        }

        private static Area FindArea(uint id)
        {
            return Program.Areas.FirstOrDefault(a => a.Id == id);
        }

        private static uint Millis()
        {
            return (uint)(DateTime.UtcNow - s_start).TotalMilliseconds;
        }

        // ---- keep-alive ----

        private static void OnPing(Session s, MsgPingPackage req)
        {
            var now = DateTimeOffset.UtcNow;
            s.Send(new MsgPongPackage
            {
                PingTime = req.PingTime,
                PongTime = Millis(),
                utcsec = (uint)now.ToUnixTimeSeconds(),
                utcmsec = (uint)now.Millisecond,
            });
        }

        private static void OnStartPing(Session s, MsgStartPing req)
        {
            s.Send(new MsgResponseStartPing { time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
        }

        // ---- area list ----

        /// <summary>Areas start_id..end_id (inclusive, clamped; end 0 means "to the last").</summary>
        private static void OnAreaInfo(Session s, MsgRequestAreaInfo req)
        {
            uint count = (uint)Program.Areas.Count;
            uint start = Math.Max(1u, req.start_id);
            uint end = req.end_id == 0 ? count : Math.Min(count, req.end_id);
            var resp = new MsgResponseAreaInfo { area_size = count, defaultarea = DefaultArea(s) };
            foreach (var a in Program.Areas.Where(a => a.Id >= start && a.Id <= end))
            {
                resp.info.Add(new ClientAreaInfo
                {
                    areaid = a.Id,
                    state = a.State,
                    name = a.Name,
                    ip = IP,
                    port = (uint)Program.Port,
                    serverid = a.ServerId,
                });
            }
            s.Send(resp);
        }

        /// <summary>The account's last used area when the link has logged in, else the newest open area.</summary>
        private static uint DefaultArea(Session s)
        {
            if (s.Account != null)
            {
                var last = Program.State.PlayersOf(s.Account).FirstOrDefault();
                if (last != null)
                    return last.AreaId;
            }
            var newest = Program.Areas.LastOrDefault(a => a.State != Area.AREA_CLOSE);
            return newest != null ? newest.Id : 0;
        }

        private static void OnCheckServer(Session s, MsgRequestCheckServer req)
        {
            var players = s.Account != null ? Program.State.PlayersOf(s.Account) : new List<PlayerRecord>();
            uint lastArea = players.Count > 0 ? players[0].AreaId : 0;
            var inScene = Program.Sessions().Where(x => x.ScenePlayerId != 0)
                .Select(x => Program.State.FindPlayer(x.ScenePlayerId)).Where(p => p != null).ToList();
            var resp = new MsgResponseCheckServer();
            foreach (var a in Program.Areas)
            {
                resp.server.Add(new ServerStateForClient
                {
                    id = a.Id,
                    name = a.Name,
                    ip = IP,
                    port = (uint)Program.Port,
                    onlinenumber = (uint)inScene.Count(p => p.AreaId == a.Id),
                    islastlogin = a.Id == lastArea,
                    hasfriend = false,
                    level = 0,
                });
            }
            s.Send(resp);
        }

        /// <summary>The stand-in has no update to offer: versions 0, no note, no URL.</summary>
        private static void OnPublishVersion(Session s, MsgRequestPublishVersion req)
        {
            s.Send(new MsgResponsePublishVersion { area_size = (uint)Program.Areas.Count });
        }

        // ---- login server ----

        /// <summary>
        /// Any non-empty account name is accepted (a new one is created). worldinfo holds one
        /// WorldInfo per area where the account has a player (mainareaid = that area, one AreaInfo);
        /// recentdata the same for the three most recently used, newest first; recommend the default
        /// area, with the account's player there if any.
        /// </summary>
        private static void OnLogin(Session s, string account, uint areaId)
        {
            account = (account ?? string.Empty).Trim();
            var resp = new MsgResponseLogin { username = account };
            if (account.Length == 0)
            {
                resp.failReson = FAIL_EMPTY_ACCOUNT;
                s.Send(resp);
                return;
            }
            bool isNew = Program.State.EnsureAccount(account);
            s.Account = account;
            s.ScenePlayerId = 0;
            if (areaId != 0 && FindArea(areaId) != null)
                s.AreaId = areaId;
            Program.Log(s, "   account '" + account + "'" + (isNew ? " created" : " known"));

            var players = Program.State.PlayersOf(account);
            foreach (var p in players.OrderBy(p => p.AreaId))
                resp.worldinfo.Add(World(p.AreaId, p));
            foreach (var p in players.Take(3))
                resp.recentdata.Add(World(p.AreaId, p));
            uint def = DefaultArea(s);
            if (def != 0)
                resp.recommend.Add(World(def, players.FirstOrDefault(p => p.AreaId == def)));
            s.Send(resp);
        }

        private static WorldInfo World(uint areaId, PlayerRecord player)
        {
            var area = FindArea(areaId);
            var w = new WorldInfo { mainareaid = areaId, name = area != null ? area.Name : "Server " + areaId };
            w.areainfo.Add(new AreaInfo
            {
                areaid = areaId,
                playerid = player != null ? player.PlayerId : 0,
                playername = player != null ? player.Name : string.Empty,
            });
            return w;
        }

        /// <summary>
        /// The link's account's player in that area; playerid 0 with no failreason means "no player
        /// yet, create one". failreason is set only for a missing login, an unknown or a closed area.
        /// </summary>
        private static void OnChooseArea(Session s, MsgRequestChooseArea req)
        {
            var resp = new MsgResponseChooseArea { areaid = req.areaid };
            var area = FindArea(req.areaid);
            if (s.Account == null)
                resp.failreason = FAIL_NOT_LOGGED_IN;
            else if (area == null)
                resp.failreason = FAIL_UNKNOWN_AREA;
            else if (area.State == Area.AREA_CLOSE)
                resp.failreason = FAIL_AREA_CLOSED;
            else
            {
                s.AreaId = area.Id;
                var p = Program.State.Find(s.Account, area.Id);
                if (p != null)
                {
                    resp.playerid = p.PlayerId;
                    resp.playername = p.Name;
                }
            }
            s.Send(resp);
        }

        // Name parts; a name is a surname and one or two given characters.
        private static readonly string[] Surnames = { "王", "李", "张", "刘", "陈", "杨", "赵", "黄", "周", "吴", "徐", "孙", "马", "朱", "胡", "郭", "林", "何", "高", "罗" };
        private static readonly string[] BoyParts = { "伟", "强", "军", "杰", "勇", "刚", "磊", "涛", "斌", "鹏", "峰", "龙", "浩", "铁", "雷", "震", "猛", "彪", "武", "锋" };
        private static readonly string[] GirlParts = { "芳", "娜", "敏", "静", "丽", "艳", "娟", "霞", "燕", "玲", "雪", "婷", "琳", "月", "蓉", "莹", "倩", "瑶", "梅", "兰" };

        private static string MakeName(string[] given)
        {
            lock (s_random)
            {
                string name = Surnames[s_random.Next(Surnames.Length)] + given[s_random.Next(given.Length)];
                if (s_random.Next(2) == 0)
                    name += given[s_random.Next(given.Length)];
                return name;
            }
        }

        /// <summary>Five boy and five girl names, none taken in the link's chosen area.</summary>
        private static List<string> FreeNames(uint areaId, string[] given, int count)
        {
            var names = new List<string>();
            for (int tries = 0; names.Count < count && tries < 200; tries++)
            {
                string n = MakeName(given);
                if (!names.Contains(n) && !Program.State.NameTaken(areaId, n))
                    names.Add(n);
            }
            return names;
        }

        private static void OnRandomName(Session s, MsgRequestRandomName req)
        {
            var resp = new MsgResponseRandomName();
            resp.boynames.AddRange(FreeNames(s.AreaId, BoyParts, 5));
            resp.girlnames.AddRange(FreeNames(s.AreaId, GirlParts, 5));
            s.Send(resp);
        }

        /// <summary>
        /// Creates the account's player in the area the link chose. The account is the request's
        /// username, or the link's login when that is empty. A taken name fails with three free
        /// suggestions in renames.
        /// </summary>
        private static void OnCreatePlayer(Session s, MsgRequestCreatePlayer req)
        {
            string account = !string.IsNullOrEmpty(req.username) ? req.username.Trim() : s.Account;
            string name = (req.playername ?? string.Empty).Trim();
            var resp = new MsgResponseCreatePlayer { username = account ?? string.Empty, playername = name, gender = req.gender };
            var area = FindArea(s.AreaId);
            if (string.IsNullOrEmpty(account))
                resp.failReson = FAIL_NOT_LOGGED_IN;
            else if (area == null)
                resp.failReson = FAIL_NO_AREA;
            else if (area.State == Area.AREA_CLOSE)
                resp.failReson = FAIL_AREA_CLOSED;
            else if (name.Length == 0)
                resp.failReson = FAIL_EMPTY_NAME;
            else if (name.Length > MAX_NAME_LENGTH)
                resp.failReson = FAIL_NAME_TOO_LONG;
            else if (name.Any(c => char.IsWhiteSpace(c) || char.IsControl(c)))
                resp.failReson = FAIL_NAME_CHARS;
            else if (Program.State.Find(account, area.Id) != null)
                resp.failReson = FAIL_HAS_PLAYER;
            else
            {
                var rec = Program.State.Create(account, area.Id, name, req.gender);
                if (rec == null)
                {
                    resp.failReson = FAIL_NAME_TAKEN;
                    resp.renames.AddRange(Renames(area.Id, name));
                }
                else
                {
                    resp.playerid = rec.PlayerId;
                    s.Account = account;
                }
            }
            s.Send(resp);
        }

        private static List<string> Renames(uint areaId, string name)
        {
            var list = new List<string>();
            for (int tries = 0; list.Count < 3 && tries < 100; tries++)
            {
                string n;
                lock (s_random)
                    n = name + s_random.Next(1, 1000);
                if (n.Length <= MAX_NAME_LENGTH && !list.Contains(n) && !Program.State.NameTaken(areaId, n))
                    list.Add(n);
            }
            return list;
        }

        /// <summary>
        /// Checks that the player belongs to the account (request's username, else the link's login)
        /// and issues a new verify code for the scene login, pointing the client back at this server.
        /// serverid is only logged: every area's line is this same process.
        /// </summary>
        private static void OnSelectLine(Session s, MsgRequestSelectLine req)
        {
            string account = !string.IsNullOrEmpty(req.username) ? req.username.Trim() : s.Account;
            var resp = new MsgResponseSelectLine { username = account ?? string.Empty, playerid = req.playerid };
            var p = Program.State.FindPlayer(req.playerid);
            var area = p != null ? FindArea(p.AreaId) : null;
            if (string.IsNullOrEmpty(account))
                resp.failreason = FAIL_NOT_LOGGED_IN;
            else if (p == null)
                resp.failreason = FAIL_NO_PLAYER;
            else if (p.Account != account)
                resp.failreason = FAIL_NOT_YOURS;
            else if (area != null && area.State == Area.AREA_CLOSE)
                resp.failreason = FAIL_AREA_CLOSED;
            else
            {
                resp.scenename = SCENE_MAIN;
                resp.verifycode = Program.State.IssueCode(p);
                resp.ip = IP;
                resp.port = (uint)Program.Port;
                s.AreaId = p.AreaId;
            }
            s.Send(resp);
        }

        // ---- scene server ----

        /// <summary>
        /// A good code (the one select line issued last for that player; it stays valid for
        /// reconnects) gets the server time, the player's data and mail, and then MsgMapURL, which is what ends the client's
        /// reconnect flow (ReconnectController.OnMapUrl). A bad one gets MsgKickPlayer and the
        /// link is closed.
        /// </summary>
        private static void OnSceneLogin(Session s, MsgSceneLogin req)
        {
            var p = Program.State.FindPlayer(req.playerid);
            if (p == null || p.VerifyCode == 0 || p.VerifyCode != req.verifycode)
            {
                s.Send(new MsgKickPlayer { failreason = FAIL_BAD_CODE });
                Program.Log(s, "   scene login refused for player " + req.playerid + "; closing the link");
                s.CloseAfterSend();
                return;
            }
            s.Account = p.Account;
            s.AreaId = p.AreaId;
            s.ScenePlayerId = p.PlayerId;
            Program.State.Touch(p);
            s.Send(new MsgServerTime { timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            PlayerHandlers.OnSceneLogin(s, p);
            s.Send(new MsgMapURL { url = SCENE_MAIN, rejoinkey = p.PlayerId + ":" + p.VerifyCode });
        }
    }
}
