/*
 * Checks the network layer end to end. A local FrameServer echoes each frame, so messages sent
 * through OzTcpClient come back and are decoded by the same client. A raw packed body is decoded
 * without any socket. The message factory is checked against every Msg subclass in the
 * game_common.net_msg namespace.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;
using Tests.Support;
using Xunit;

public class ProtocolTests : EngineTest
{
    /// <summary>
    /// Uses the shared OzTcpClient.instance, so the client is the same object across tests. Pump
    /// keeps calling Update(0) until IsLinking is true, and the assert fails if Pump returns false.
    /// </summary>
    static OzTcpClient Connect(FrameServer server)
    {
        OzTcpClient client = OzTcpClient.instance;
        client.Connect("127.0.0.1", server.Port);
        Assert.True(Pump(() => client.IsLinking(), () => client.Update(0)));
        return client;
    }

    [Fact]
    public void MessagesSentByConnectorComeBackWhole()
    {
        using var server = new FrameServer();
        // Each received frame is sent back with the same id and body. The client therefore
        // receives exactly what it sent, and its listeners fire for its own outgoing message
        // types.
        server.OnFrame = (s, id, body) => s.Send(FrameServer.Frame(id, body));
        OzTcpClient client = Connect(server);
        var got = new List<Msg>();
        client.AddMessageListener<MsgResponseLogin>((m, r) => got.Add(m));
        client.AddMessageListener<MsgRequestFrameSync>((m, r) => got.Add(m));
        client.AddMessageListener<MsgResponCriticalEle>((m, r) => got.Add(m));

        // The values are picked to catch encoding slips. forbiddentime is above int.MaxValue, so a
        // signed 32-bit read would lose it. The second AreaInfo is left at defaults, collide_count
        // is negative, and experience is a fractional double.
        var login = new MsgResponseLogin { username = "tom", forbiddentime = 4000000000 };
        var world = new WorldInfo { mainareaid = 3, name = "east" };
        world.areainfo.Add(new AreaInfo { areaid = 31, playerid = 7, playername = "Ann" });
        world.areainfo.Add(new AreaInfo { areaid = 32 });
        login.worldinfo.Add(world);
        login.recentdata.Add(new WorldInfo { mainareaid = 9 });
        var sync = new MsgRequestFrameSync();
        sync.data.Add(new PlayerFrameSyncInfo { frameid = 5, collide_count = -3 });
        var ele = new MsgResponCriticalEle { experience = 12.75 };
        client.SendMsg(login);
        client.SendMsg(sync);
        client.SendMsg(ele);

        // The assertions below rely on the replies coming back in send order: login, then sync,
        // then ele.
        Assert.True(Pump(() => got.Count == 3, () => client.Update(0)));
        var back = Assert.IsType<MsgResponseLogin>(got[0]);
        Assert.Equal("tom", back.username);
        Assert.Equal(4000000000u, back.forbiddentime);
        Assert.Equal(new uint[] { 31, 32 }, back.worldinfo.Single().areainfo.Select(a => a.areaid));
        Assert.Equal("Ann", back.worldinfo[0].areainfo[0].playername);
        Assert.Equal(9u, back.recentdata.Single().mainareaid);
        Assert.Equal(-3, Assert.IsType<MsgRequestFrameSync>(got[1]).data.Single().collide_count);
        Assert.Equal(12.75, Assert.IsType<MsgResponCriticalEle>(got[2]).experience);
    }

    [Fact]
    public void PackedListsAreRead()
    {
        // field 6: packed varints 1, 300, -2; field 14: packed fixed32 floats 1.5, -2
        var body = new List<byte> { 0x32, 13, 0x01, 0xAC, 0x02, 0xFE, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01, 0x72, 8 };
        // BitConverter writes in the host's byte order, so these bytes match the little-endian
        // fixed32 layout only on little-endian machines.
        body.AddRange(System.BitConverter.GetBytes(1.5f));
        body.AddRange(System.BitConverter.GetBytes(-2f));
        var msg = FrameServer.Decode<MsgCommonActivity>(body.ToArray());
        Assert.Equal(new[] { 1, 300, -2 }, msg.intarray1);
        Assert.Equal(new[] { 1.5f, -2f }, msg.floatarray1);
    }

    [Fact]
    public void EveryMessageTypeIsRegisteredUnderItsOwnId()
    {
        var factory = new MsgFactory();
        new OzFactoryRegistorImpl().Register(factory);
        var types = typeof(Msg).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(Msg)) && t.Namespace == "game_common.net_msg").ToList();
        // This is the exact count of message types in the namespace, so adding or removing one
        // breaks this assertion until it is updated.
        Assert.Equal(305, types.Count);
        foreach (var t in types)
        {
            // The id comes from a fresh instance, and IsType needs the exact type back, so two
            // types sharing one id would fail here.
            uint id = ((Msg)System.Activator.CreateInstance(t)).MsgId;
            Assert.IsType(t, factory.CreateMsg(id, null));
        }
        uint pong = new MsgPongPackage().MsgId;
        // Two calls with the same id must give distinct objects, so the factory builds a new
        // message each time. An id it doesn't know, such as 12345, yields null.
        Assert.NotSame(factory.CreateMsg(pong, null), factory.CreateMsg(pong, null));
        Assert.Null(factory.CreateMsg(12345, null));
    }
}
