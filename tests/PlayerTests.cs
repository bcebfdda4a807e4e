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

    static void Listen<T>(Action<T> handler) where T : Msg
    {
        OzTcpClient.instance.AddMessageListener<T>((m, r) => handler((T)m));
    }

    [Fact]
    public void ConsoleCurrencyNameAndHeadAndTooltip()
    {
        PlayerInfo updated = null;
        Notice.OnPlayerInfoUpdate.Listen(info => updated = info);
        Host host = LogIn("console");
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
        string screen = host.Screen();
        Assert.Contains("Name label=\"修理包\"", screen);
        Assert.Contains("Icon sprite=\"Icon/Item30\"", screen);
    }
}
