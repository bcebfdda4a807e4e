using System;
using System.Collections.Generic;
using System.Linq;
using ClientHost;
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's requests and the server's replies, logged in through the host against the server
/// stand-in: each part's view is placed as its panel would, the opener's one call made, then clicked or
/// typed. What the client sends is seen on the connector's debug hook.
/// </summary>
public class PlayerTests : HostTest
{
    readonly List<Msg> mSent = new List<Msg>();

    public PlayerTests() { Connector.OnDebugMsg += OnMsg; }

    void OnMsg(Msg msg, bool send) { if (send) mSent.Add(msg); }

    public override void Dispose()
    {
        Connector.OnDebugMsg -= OnMsg;
        base.Dispose();
    }

    List<T> Sent<T>() where T : Msg { return mSent.OfType<T>().ToList(); }

    static T Place<T>(Host host, string view) where T : Component
    {
        GameObject go = NGUITools.AddChild(GameObject.Find("Main"), Resources.Load<GameObject>("Panels/" + view));
        host.Frame();
        return go.GetComponent<T>();
    }

    // A player in the same area as the logged-in one, made on the server.
    static uint OtherPlayer(string name)
    {
        var me = GameServerStub.Program.State.FindPlayer(PlayerData.instance.playerId);
        return GameServerStub.Program.State.Create(name + Guid.NewGuid().ToString("N"), me.AreaId, name, 0).PlayerId;
    }

    static DungeonPlayerInfo Tanker(uint id, string name)
    {
        return new DungeonPlayerInfo { player_id = id, name = name, tankdata = new TankData { type = 101 } };
    }

    static void Listen<T>(Action<T> handler) where T : Msg
    {
        OzTcpClient.instance.AddMessageListener<T>((m, r) => handler((T)m));
    }

    [Fact]
    public void ConsoleCurrencyNameAndHeadAndTooltip()
    {
        PlayerInfo updated = null;
        Notice.NoticeFun<PlayerInfo> onUpdate = info => updated = info;
        Notice.OnPlayerInfoUpdate.Listen(onUpdate);
        Host host = LogIn("console");
        Notice.OnPlayerInfoUpdate.Release(onUpdate);
        uint me = PlayerData.instance.playerId;
        Assert.Same(updated, PlayerData.instance.playerInfo);
        Assert.Equal(me, updated.playerid);

        // the debug console in the main scene's view
        Do(host, "console playerid", "console gm", "console gm @AddExp 100");
        Assert.Contains("console: " + me, mOutput.ToString());
        Assert.Equal("@AddExp 100", Assert.Single(Sent<MsgChat>()).chatdata);
        Assert.Equal(me, Sent<MsgChat>()[0].playerid);
        string history = "AccountNum_" + GameSceneManager.instance.selectedAreaInfo.name; // LoginController's account count
        Assert.Equal(1, PlayerPrefs.GetInt(history));
        Do(host, "console delete");
        Assert.Equal(0, PlayerPrefs.GetInt(history));

        // currency: 100 diamonds and 60 energy for a new player
        Assert.True(PlayerData.instance.IsEnoughCoin(100));
        Assert.False(PlayerData.instance.IsEnoughCoin(250));
        host.Wait(0.5f);
        Assert.Contains("Label label=\"250\"", host.Screen());
        Do(host, "click ShopGoldNotice(Clone)/OK", "wait 0.5");
        Assert.Equal(ViewManager.SHOP_VIEW, ViewManager.instance.ViewState);
        Assert.Equal(1, ViewManager.instance.iSubView);
        Assert.True(PlayerData.instance.IsEnoughEnergy(60));
        Assert.Empty(Sent<MsgBuyEnergy>());
        Assert.False(PlayerData.instance.IsEnoughEnergy(61));
        Assert.Equal((int)BuyEnergyOperate.Buy, Assert.Single(Sent<MsgBuyEnergy>()).action);
        Assert.False(PlayerData.instance.IsEnoughGuildPoint(10)); // no guild: the prompt's toggle on, OK to the guild view
        host.Wait(0.5f);
        Assert.Contains("Cost toggle=on", host.Screen());
        Do(host, "click FortuneNotice(Clone)/OK", "wait 0.5");
        Assert.Equal(EviewGameObject.GuildView, ViewManager.instance.ViewState);

        // name: kept by the server; a taken one gets the GameText alert; too short or long sends nothing
        OtherPlayer("占用");
        NameAndHeadUpdater names = NameAndHeadUpdater.instance;
        foreach (string name in new[] { "新名字", "占用", "新", "一二三四五六七八九" })
            names.ChangeName(name);
        Assert.Equal(2, Sent<MsgChangeName>().Count);
        Assert.True(host.WaitFor(() => host.Screen().Contains("该名字已被使用"), 5), host.Screen());
        Assert.Equal("新名字", PlayerData.instance.playerInfo.name);

        // heads: Display 0 left out; by Level, ShowOrder, id; the image from the table or the id
        Assert.Equal(new uint[] { 1, 4, 0, 2 }, NameAndHeadUpdater.GetSelectableHeadType().ToArray());
        Assert.Equal("Icon/HeadIcon4", NameAndHeadUpdater.GetImageByHeadType(4));
        Assert.Equal("Icon/HeadIcon9", NameAndHeadUpdater.GetImageByHeadType(9));
        names.ChangeHeadType(4);
        Assert.True(host.WaitFor(() => PlayerData.instance.playerInfo.headtype == 4, 5));

        // the tooltip of a material slot
        AccoutMaterialItem slot = Place<AccoutMaterialItem>(host, "AccoutMaterialItem");
        slot.Set("5", DataConfigProxy.instance.GetInstance("ConsumeItemConfig", 30));
        Do(host, "click AccoutMaterialItem(Clone)");
        string tip = NGUIDebugTree.Print(GameObject.Find("ToolTip(Clone)"));
        Assert.Contains("Name label=\"修理包\"", tip);
        Assert.Contains("Icon sprite=\"Icon/Item30\"", tip);
    }

    [Fact]
    public void BefriendRanksTeamAndRevive()
    {
        Host host = LogIn("ranks");
        uint me = PlayerData.instance.playerId, other = OtherPlayer("战友");

        // a scoreboard row: befriend switches the sprite, a second click sends nothing; a report hides its button; the own row has no befriend button
        RankItem row = Place<RankItem>(host, "RankItem");
        row.SetPlayerInfo(Tanker(other, "战友"));
        Assert.Contains("Tank label=\"虎式\"", host.Screen());
        Do(host, "click RankItem(Clone)/Social");
        Assert.True(host.WaitFor(() => host.Screen().Contains("Social sprite=\"zhandouhaoyou2\""), 5), host.Screen());
        Do(host, "click RankItem(Clone)/Social");
        Assert.Single(Sent<MsgRequestAddFriend>());
        Do(host, "click RankItem(Clone)/Report");
        Assert.Equal(other, Assert.Single(Sent<MsgReportPlayer>()).reportwhoid);
        Assert.DoesNotContain("Report", host.Screen());
        FriendsManager.OnRequestAddFriend(999); // unknown on the server
        Assert.True(host.WaitFor(() => host.Screen().Contains("该指挥官不存在"), 5), host.Screen());
        row.SetPlayerInfo(Tanker(me, "我"));
        Assert.DoesNotContain("Social", host.Screen());
        // 30 follows: the cap's alert, nothing sent
        for (uint i = 1; FriendsManager.instance.Follows.Length < 30; i++)
            OzTcpClient.instance.FireMsg(new MsgResponseAddFriend { data = new FriendData { playerid = other + i * 1000 } });
        row.SetPlayerInfo(Tanker(other + 31000, "路人"));
        Do(host, "click RankItem(Clone)/Social");
        Assert.Contains("好友数达到上限", host.Screen());
        Assert.Equal(2, Sent<MsgRequestAddFriend>().Count);
        row.gameObject.SetActive(false);

        // the own rank row: unranked; placings and rewards at the bands' edges; claimed; a claim sends once
        PlayerMyRankItem mine = Place<PlayerMyRankItem>(host, "PlayerMyRankItem");
        mine.SetData(null, 1);
        Assert.Contains("Rank label=\"未上榜\"", host.Screen());
        foreach (var (last, award) in new[] { (3u, "50000"), (4u, "41920"), (100u, "40000"), (101u, "29985"), (2000u, "1500"), (2001u, "1000") })
        {
            mine.SetData(new CommonListSummary { rank = 7, int3 = last, str2 = "1", score = 88 }, 1);
            Assert.Contains("Award label=\"" + award + "\"", host.Screen());
        }
        string screen = host.Screen();
        Assert.Contains("LastRank label=\"第2001名\"", screen);
        Assert.Contains("Label label=\"已领\"", screen);
        Assert.Contains("Claim sprite=\"\" button(disabled)", screen);
        mine.SetData(new CommonListSummary { rank = 7, int3 = 2, str2 = "0" }, 2);
        Assert.Contains("Period label=\"上周排行\"", host.Screen());
        Listen<MsgResponseRankReward>(r => mine.ResponseRankReward()); // the rank panel's part
        Do(host, "click PlayerMyRankItem(Clone)/Claim", "click PlayerMyRankItem(Clone)/Claim");
        Assert.Equal("week", Assert.Single(Sent<MsgRequestRankReward>()).ranklist_name);
        Assert.True(host.WaitFor(() => host.Screen().Contains("Num label=\"+160000\""), 5), host.Screen());
        Do(host, "click PlayerMyRankItem(Clone)/Rule", "wait 0.5");
        screen = host.Screen();
        Assert.Contains("Title label=\"每周排行奖励\"", screen);
        Assert.Contains("Award6 label=\"1500\"", screen);
        Do(host, "click RankAwardDialog(Clone)/OK", "wait 0.5");

        // the list rows, filled and cleared by the module's dynamics
        Place<PlayerRankItem>(host, "PlayerRankItem").SetData(new CommonListSummary { name = "榜一", rank = 1, score = 9 });
        Place<GuildRankItem>(host, "GuildRankItem").SetData(new GuildSummary { name = "军团", cur_season_rank = 12, online_member = 3, all_member = 20 });
        HegemonyRankItem hegemony = Place<HegemonyRankItem>(host, "HegemonyRankItem");
        hegemony.SetData(new CommonListSummary { name = "霸主", rank = 4 });
        screen = host.Screen();
        Assert.Contains("RankIcon sprite=\"Rank/Rank1\"", screen);
        Assert.Contains("Members label=\"3/20\"", screen);
        Assert.Contains("Rank label=\"12\"", screen);
        Assert.Contains("Name label=\"霸主\"", screen);
        hegemony.ClearData();
        Assert.DoesNotContain("霸主", host.Screen());

        // a team member: only the leader kicks, and not himself
        TeamerItem teamer = Place<TeamerItem>(host, "TeamerItem");
        teamer.Set(new PlayerSummary { playerid = other, name = "战友" });
        Do(host, "click TeamerItem(Clone)");
        FriendsManager.instance.BattleTeamHeader = me;
        Do(host, "click TeamerItem(Clone)");
        teamer.Set(new PlayerSummary { playerid = me, name = "我" });
        Do(host, "click TeamerItem(Clone)");
        Assert.Equal(other, Assert.Single(Sent<MsgRequestKickTeamMember>()).team_id);
        teamer.gameObject.SetActive(false);

        // revive: a free one left (the server's count), then none: paid, then not enough diamonds
        var self = new DungeonPlayerData { player_id = me, gold = 5 };
        DungeonManager.instance.mMapPlayer[me] = self;
        Place<RebornController>(host, "Reborn");
        Assert.True(host.WaitFor(() => host.Screen().Contains("免费复活"), 5), host.Screen());
        Do(host, "click Reborn(Clone)/Revive");
        OzTcpClient.instance.FireMsg(new MsgGetVipDayLeftTimes { name = { "FreeRebornTimes" }, times = { 0 } });
        Assert.Contains("钻石复活", host.Screen());
        Do(host, "click Reborn(Clone)/Revive");
        self.gold = 0;
        Do(host, "click Reborn(Clone)/Revive");
        Assert.Equal(new[] { 1, 0 }, Sent<MsgRequestRebornByGold>().Select(m => m.freeborn).ToArray());
        Assert.Contains("钻石不足...", host.Screen());
    }

    static MailData Mail(int id, string label, uint time, int state, int item, int num)
    {
        var mail = new MailData { id = id, label = label, time = time, state = state };
        mail.itemdata.Add(new BagData { itemid = item, num = num });
        return mail;
    }

    [Fact]
    public void GiftCodeGuildNoticeAndMail()
    {
        Host host = Run();
        MsgMailInfo serverMail = null;
        Listen<MsgMailInfo>(m => serverMail = m); // the mail panel's part: it takes the server's mail list
        Do(host, "click " + Enter, "type " + Account + " gifts", "click " + Login);
        Assert.True(host.WaitFor(() => serverMail != null && GameObject.Find("Main") != null, 10), mOutput + host.Screen());
        host.Frame();

        // gift code: 4 letters keep the button off, 7 turn it on, a bad char shows the hint; ret 1 clears, a reused code fails
        ExchangeCode code = Place<ExchangeCode>(host, "ExchangeCode");
        Listen<MsgExchangeCode>(code.OnResponseExchangeCode); // the activity panel's part
        Do(host, "type ExchangeCode(Clone)/Input ABCD");
        Assert.Contains("Exchange sprite=\"\" button(disabled)", host.Screen());
        Do(host, "type ExchangeCode(Clone)/Input AB-D123");
        Assert.Contains("兑换失败", host.Screen());
        Do(host, "type ExchangeCode(Clone)/Input GIFT0012");
        Assert.Contains("Input input=\"GIFT001\"", host.Screen());
        Do(host, "click ExchangeCode(Clone)/Exchange");
        Assert.True(host.WaitFor(() => host.Screen().Contains("Input input=\"\""), 5), host.Screen());
        Assert.DoesNotContain("兑换失败", host.Screen());
        Do(host, "type ExchangeCode(Clone)/Input GIFT001", "click ExchangeCode(Clone)/Exchange");
        Assert.True(host.WaitFor(() => host.Screen().Contains("兑换失败"), 5), host.Screen());
        Assert.Equal(2, Sent<MsgExchangeCode>().Count);

        // guild notice: the leader's text filtered and kept; an empty one gets the server's reason; a member sends nothing
        LegionNotice notice = Place<LegionNotice>(host, "LegionNotice");
        var guild = new GuildData { name = "铁军", info = "旧介绍", flag = 3 };
        guild.member.Add(new GuildMember { playerid = PlayerData.instance.playerId, guild_level = (uint)eGuildDuty.Duty_Lead });
        LocalGuildInfo.instance.LocalGuildData = guild;
        notice.Set(guild);
        Do(host, "click LegionNotice(Clone)/Edit", "type LegionNotice(Clone)/Input 欢迎傻逼加入", "click LegionNotice(Clone)/Edit");
        GuildData sent = Assert.Single(Sent<MsgRequestSetGuild>()).guild;
        Assert.Equal("欢迎*加入", sent.info);
        Assert.Equal(3u, sent.flag);
        Assert.True(host.WaitFor(() => guild.info == "欢迎*加入", 5));
        Do(host, "click LegionNotice(Clone)/Edit", "type LegionNotice(Clone)/Input \"\"", "click LegionNotice(Clone)/Edit");
        Assert.True(host.WaitFor(() => host.Screen().Contains("军团介绍不能为空"), 5), host.Screen());
        guild.member[0].guild_level = 0;
        LocalGuildInfo.instance.LocalGuildData = guild;
        Do(host, "click LegionNotice(Clone)/Edit", "click LegionNotice(Clone)/Edit");
        Assert.Equal(2, Sent<MsgRequestSetGuild>().Count);
        notice.gameObject.SetActive(false);

        // mail: the new player's mail claimed pops its item; the list sorted unclaimed and newest first
        MailSystemDialog mails = Place<MailSystemDialog>(host, "MailSystemDialog");
        mails.Set(serverMail);
        Listen<MsgMailInfo>(mails.Set);
        Do(host, "click MailSystemDialog(Clone)/List/MailItem_01/Recieve");
        Assert.True(host.WaitFor(() => host.Screen().Contains("Num label=\"+5\""), 5), host.Screen());
        Assert.Null(Host.Find("MailSystemDialog(Clone)/List/MailItem_01/Recieve"));
        Func<int, string> header = i => Host.Find("MailSystemDialog(Clone)/List/MailItem_0" + i + "/Header").GetComponent<UILabel>().text;
        var list = new MsgMailInfo();
        list.mail.AddRange(new[] { Mail(9001, "A", 100, 0, 30, 1), Mail(9002, "B", 300, 1, 31, 2), Mail(9003, "C", 200, 1, 30, 3) });
        mails.gameObject.SetActive(false);
        mails.Set(list); // stored while hidden, shown on the next show
        mails.gameObject.SetActive(true);
        host.Frame();
        Assert.Equal("BCA", header(1) + header(2) + header(3));
        // claiming the newest: its own items pop, though its row after the sort showed another mail
        Do(host, "click MailSystemDialog(Clone)/List/MailItem_01/Recieve");
        Assert.Equal(9002, Sent<MsgGetMailReward>().Last().id);
        list = new MsgMailInfo();
        list.mail.AddRange(new[] { Mail(9001, "A", 100, 0, 30, 1), Mail(9002, "B", 300, 0, 31, 2), Mail(9003, "C", 200, 1, 30, 3) });
        mails.Set(list);
        Assert.True(host.WaitFor(() => host.Screen().Contains("Num label=\"+2\""), 5), host.Screen());
        Assert.Contains("Icon sprite=\"Icon/Item31\"", host.Screen());
        // hide and show keep the latest list; its times show as UTC+8 on a device in any zone
        string zone = Environment.GetEnvironmentVariable("TZ");
        Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
        TimeZoneInfo.ClearCachedData();
        mails.gameObject.SetActive(false);
        mails.gameObject.SetActive(true);
        host.Frame();
        Environment.SetEnvironmentVariable("TZ", zone);
        TimeZoneInfo.ClearCachedData();
        Assert.Equal("CBA", header(1) + header(2) + header(3));
        Assert.Equal(new DateTime(1970, 1, 1, 8, 1, 40).ToString(), Host.Find("MailSystemDialog(Clone)/List/MailItem_03/Time").GetComponent<UILabel>().text);
        Assert.Null(Host.Find("MailSystemDialog(Clone)/List/MailItem_02/Recieve"));
    }
}
