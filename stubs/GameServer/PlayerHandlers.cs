// Stand-in of the game's scene server: the player's own requests once the link has logged in to the
// scene (name and portrait, friends, gift codes, guild notice, rank rewards, free revives, mail, the
// battle tutorial and the main screen's guide steps), each answered from the request and the player's
// record in the state file. Reports, kicks and chat (GM commands travel as chat) are logged. The fail
// codes are rows of the client's GameText table (data/Resources/XML/GameText.csv), which shows them with
// Dialog.AlertServerErrorCode.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using game_common.net_msg;
using ProtoBuf.Net;

namespace GameServerStub
{
    public static class PlayerHandlers
    {
        public const uint ERR_NAME_TAKEN = 101;
        public const uint ERR_NAME_BAD = 102;
        public const uint ERR_FRIEND_SELF = 201;
        public const uint ERR_FRIEND_UNKNOWN = 202;
        public const uint ERR_FRIEND_ALREADY = 203;
        public const uint ERR_REWARD_CLAIMED = 301;
        public const string FAIL_NOTICE_EMPTY = "军团介绍不能为空";

        /// <summary>False for a message that is not a player request.</summary>
        public static bool Handle(Session s, Msg msg)
        {
            PlayerRecord p = Program.State.FindPlayer(s.ScenePlayerId);
            if (p == null)
                return false;
            switch (msg)
            {
                case MsgChangeName m: OnChangeName(s, p, m); break;
                case MsgChangeHeadType m:
                    Program.State.Change(d => p.HeadType = m.headtype);
                    s.Send(new MsgChangeHeadType { headtype = m.headtype });
                    break;
                case MsgGetBuyHeadData m: s.Send(new MsgGetBuyHeadData()); break;
                case MsgRequestAddFriend m: OnAddFriend(s, p, m); break;
                case MsgExchangeCode m:
                    bool fresh = Regex.IsMatch(m.code ?? string.Empty, "^[A-Za-z0-9]{7}$") && AddOnce(p.Codes, m.code);
                    s.Send(new MsgExchangeCode { code = m.code, ret = fresh ? 1 : 0 });
                    break;
                case MsgRequestSetGuild m:
                    s.Send(new MsgResponseSetGuild { guild = m.guild, fail_reason = string.IsNullOrEmpty(m.guild?.info) ? FAIL_NOTICE_EMPTY : string.Empty });
                    break;
                case MsgRequestRankReward m:
                    bool claimed = !AddOnce(p.RankRewards, m.ranklist_name);
                    s.Send(new MsgResponseRankReward { ranklist_name = m.ranklist_name, fail_id = claimed ? ERR_REWARD_CLAIMED : 0 });
                    break;
                case MsgGetVipDayLeftTimes m:
                    var left = new MsgGetVipDayLeftTimes();
                    left.name.AddRange(m.name);
                    left.times.AddRange(m.name.Select(n => n == "FreeRebornTimes" ? p.FreeReborns : 0u));
                    s.Send(left);
                    break;
                case MsgGetMailReward m: OnMailReward(s, p, m); break;
                case MsgReportPlayer m: Program.Log(s, "   player " + p.PlayerId + " reports player " + m.reportwhoid); break;
                case MsgRequestKickTeamMember m: Program.Log(s, "   player " + p.PlayerId + " kicks player " + m.team_id + " from the team"); break;
                case MsgChat m: Program.Log(s, "   chat from player " + m.playerid + ": " + m.chatdata); break;
                case MsgNewbieGuild m: OnNewbieGuild(s, p, m); break;
                case MsgPlayerGuideStep m: OnGuideStep(s, p, m); break;
                default: return false;
            }
            return true;
        }

        /// <summary>False when the list holds the item already; else it is added and the state written.</summary>
        private static bool AddOnce<T>(System.Collections.Generic.List<T> list, T item)
        {
            return Program.State.Change(d => { if (list.Contains(item)) return false; list.Add(item); return true; });
        }

        /// <summary>The player's data and mail after a good scene login; a new player gets the welcome mail.</summary>
        public static void OnSceneLogin(Session s, PlayerRecord p)
        {
            Program.State.Change(d => p.Mails ?? (p.Mails = new System.Collections.Generic.List<MailRecord> {
                new MailRecord { Id = d.NextMailId++, Label = "欢迎", Text = "欢迎来到战场,指挥官!", Time = (uint)ServerState.Now(), ItemId = 30, Num = 5 } }));
            s.Send(new PlayerInfo { playerid = p.PlayerId, name = p.Name, gender = p.Gender, level = p.Level, headtype = p.HeadType,
                goldnum = p.Gold, coinnum = p.Coin, energy = p.Energy });
            SendMail(s, p);
            SendTutorial(s, p);
        }

        /// <summary>A name of 1 to 12 characters without spaces, free in the player's area, is kept.</summary>
        private static void OnChangeName(Session s, PlayerRecord p, MsgChangeName req)
        {
            string name = (req.newname ?? string.Empty).Trim();
            uint result = name.Length == 0 || name.Length > Handlers.MAX_NAME_LENGTH || name.Any(char.IsWhiteSpace) ? ERR_NAME_BAD
                : Program.State.NameTaken(p.AreaId, name) ? ERR_NAME_TAKEN : 0;
            if (result == 0)
                Program.State.Change(d => p.Name = name);
            s.Send(new MsgChangeName { result = result, newname = name });
        }

        private static void OnAddFriend(Session s, PlayerRecord p, MsgRequestAddFriend req)
        {
            PlayerRecord other = Program.State.FindPlayer(req.playerid);
            var resp = new MsgResponseAddFriend();
            if (req.playerid == p.PlayerId)
                resp.fail_id = ERR_FRIEND_SELF;
            else if (other == null)
                resp.fail_id = ERR_FRIEND_UNKNOWN;
            else if (p.Friends.Contains(other.PlayerId))
                resp.fail_id = ERR_FRIEND_ALREADY;
            else
            {
                AddOnce(p.Friends, other.PlayerId);
                bool online = Program.Sessions().Any(x => x.ScenePlayerId == other.PlayerId);
                resp.data = new FriendData { playerid = other.PlayerId, name = other.Name, level = other.Level, headtype = other.HeadType, online = online ? 1u : 0u };
            }
            s.Send(resp);
        }

        /// <summary>ret 0 and the mail list with that mail claimed; an unknown or claimed mail gets ret 1.</summary>
        private static void OnMailReward(Session s, PlayerRecord p, MsgGetMailReward req)
        {
            bool ok = Program.State.Change(d =>
            {
                MailRecord mail = p.Mails?.FirstOrDefault(x => x.Id == req.id && x.State == 1);
                if (mail != null)
                    mail.State = 0;
                return mail != null;
            });
            s.Send(new MsgGetMailReward { id = req.id, ret = ok ? 0 : 1 });
            if (ok)
                SendMail(s, p);
        }

        private static void SendMail(Session s, PlayerRecord p)
        {
            var info = new MsgMailInfo();
            foreach (MailRecord m in p.Mails)
            {
                var mail = new MailData { id = m.Id, label = m.Label, text = m.Text, time = m.Time, state = m.State };
                mail.itemdata.Add(new BagData { itemid = m.ItemId, num = m.Num });
                info.mail.Add(mail);
            }
            s.Send(info);
        }

        #region 新手教程

        // GuideCommon.MAX_STEP (src/GuideCommon.cs): a guide step past it means the guide is over.
        public const int GUIDE_MAX_STEP = 26;

        /// <summary>
        /// At the scene login: the battle tutorial's state (action 1 to play it, 2 finished: the client's
        /// TutorialManager.InitTutorial) and, while the main screen's guide is not over, its current step.
        /// </summary>
        private static void SendTutorial(Session s, PlayerRecord p)
        {
            s.Send(new MsgNewbieGuild { action = p.TutorialDone ? 2 : 1 });
            if (p.GuideStep <= GUIDE_MAX_STEP)
                s.Send(new MsgPlayerGuideStep { step = p.GuideStep });
        }

        /// <summary>Action 2: the player finished (or left) the battle tutorial.</summary>
        private static void OnNewbieGuild(Session s, PlayerRecord p, MsgNewbieGuild req)
        {
            if (req.action != 2)
                return;
            Program.State.Change(d => p.TutorialDone = true);
            Program.Log(s, "   player " + p.PlayerId + " finished the tutorial");
        }

        /// <summary>
        /// Action 1 completes the step: from the current step on, the next one becomes current. Any request
        /// gets the current step back (past GUIDE_MAX_STEP the client ends its guide).
        /// </summary>
        private static void OnGuideStep(Session s, PlayerRecord p, MsgPlayerGuideStep req)
        {
            if (req.action == 1 && req.step >= p.GuideStep)
                Program.State.Change(d => p.GuideStep = req.step + 1);
            s.Send(new MsgPlayerGuideStep { step = p.GuideStep });
        }

        #endregion
    }
}
