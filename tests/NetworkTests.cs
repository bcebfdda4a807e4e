/*
 * Tests the client's TCP link and message routing against a local FrameServer that each test
 * scripts: it builds frames with FrameServer.Frame, sends raw bytes and records what it reads in
 * Received. OzTcpClient.instance is driven by hand, Update taking the elapsed seconds to pass and
 * Pump repeating Update(0) until a condition holds, so ping and pong timing is tested without
 * waiting. MsgRouter is tested alone for priority and removal, and Connector through a subclass
 * for a connect result arriving after Close.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using game_common.net_msg;
using OzNet.Client;
using ProtoBuf.Net;
using Tests.Support;
using Xunit;

public class NetworkTests : EngineTest
{
    /// <summary>
    /// The handler is added before Connect, so the first true result is recorded; Update(0) is
    /// pumped until IsLinking reports true.
    /// </summary>
    static OzTcpClient Connect(FrameServer server, List<bool> events = null)
    {
        OzTcpClient client = OzTcpClient.instance;
        if (events != null) client.connectResultHandler += b => events.Add(b);
        client.Connect("127.0.0.1", server.Port);
        Assert.True(Pump(() => client.IsLinking(), () => client.Update(0)));
        return client;
    }

    [Fact]
    public void PingIsAnsweredByPongDispatchedToItsHandler()
    {
        using var server = new FrameServer();
        uint ping = new MsgPingPackage().MsgId;
        // The server answers each ping frame with one pong frame and ignores other ids.
        server.OnFrame = (s, id, body) => { if (id == ping) s.Send(FrameServer.Frame(new MsgPongPackage())); };
        OzTcpClient client = Connect(server);
        int pongs = 0;
        client.AddMessageListener<MsgPongPackage>((m, r) => pongs++, 10);

        // Five seconds pass in one call, reaching the ping interval, so a ping is sent at once.
        client.Update(5.0f); // the ping interval has passed
        Assert.True(Pump(() => pongs == 1, () => client.Update(0)));
        Assert.Equal(ping, server.Received.Take().id);
        Assert.True(client.isConnected);
    }

    [Fact]
    public void HandlersRunFromHighestPriorityAndOnceEach()
    {
        var router = new MsgRouter();
        var order = new List<string>();
        MsgRouter.MsgHandler low = (m, r) => order.Add("low");
        MsgRouter.MsgHandler high = (m, r) => order.Add("high");
        MsgRouter.MsgHandler gone = (m, r) => order.Add("gone");
        router.AddMessageListener<MsgPongPackage>(low, 1);
        router.AddMessageListener<MsgPongPackage>(high, MsgRouter.MANAGER_DEFAULT_PRIORITY);
        // The same handler added twice at one priority still runs once.
        router.AddMessageListener<MsgPongPackage>(high, MsgRouter.MANAGER_DEFAULT_PRIORITY);
        router.AddMessageListener<MsgPongPackage>(gone, 5);
        // Removal names both handler and priority, and the removed handler never runs.
        router.RemoveMessageListener<MsgPongPackage>(gone, 5);

        router.FireMsg(new MsgPongPackage());
        router.FireMsg(new MsgPingPackage()); // no handler for this exact type
        // The default manager priority runs ahead of priority 1.
        Assert.Equal(new[] { "high", "low" }, order);
    }

    [Fact]
    public void FramesSplitOrJoinedAcrossReadsAreAllDispatched_UnknownIdsSkipped()
    {
        using var server = new FrameServer();
        OzTcpClient client = Connect(server);
        var names = new List<string>();
        client.AddMessageListener<MsgResponseChooseArea>((m, r) => names.Add(((MsgResponseChooseArea)m).playername));

        byte[] a = FrameServer.Frame(new MsgResponseChooseArea { playername = "first" });
        // An id with no message type: its frame is skipped and the link stays up.
        byte[] unknown = FrameServer.Frame(12345, new byte[] { 8, 1 });
        byte[] b = FrameServer.Frame(new MsgResponseChooseArea { playername = "second" });
        var all = a.Concat(unknown).Concat(b).ToArray();
        // Three sends: 5 bytes of a's header, then the rest of a plus 5 bytes of the unknown
        // frame, then the remainder; the sleeps keep them apart.
        server.Send(all.Take(5).ToArray());
        Thread.Sleep(50);
        server.Send(all.Skip(5).Take(a.Length).ToArray());
        Thread.Sleep(50);
        server.Send(all.Skip(5 + a.Length).ToArray());

        Assert.True(Pump(() => names.Count == 2, () => client.Update(0)));
        Assert.Equal(new[] { "first", "second" }, names);
        Assert.True(client.isConnected);
    }

    /// <summary>
    /// The second case keeps flag 0x00fb and only makes the stated length too short; either header
    /// makes the client report true then false.
    /// </summary>
    [Theory]
    [InlineData(0x00fa, -1)] // wrong flag
    [InlineData(0x00fb, 5)]  // length shorter than the header
    public void BadFrameClosesTheLink(int flag, int length)
    {
        using var server = new FrameServer();
        var events = new List<bool>();
        OzTcpClient client = Connect(server, events);
        server.Send(FrameServer.Frame(new MsgPongPackage().MsgId, new byte[0], (ushort)flag, length));
        Assert.True(Pump(() => !client.isConnected, () => client.Update(0)));
        Assert.Equal(new[] { true, false }, events);
    }

    [Fact]
    public void ConnectToAClosedPortIsReportedAsFailed()
    {
        // Port 0 gets a free port from the system; stopping the listener leaves it closed, so the
        // connect is refused.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var events = new List<bool>();
        OzTcpClient client = OzTcpClient.instance;
        client.connectResultHandler += b => events.Add(b);
        client.Connect("127.0.0.1", port);
        // The failure arrives as a single false, with no true before it.
        Assert.True(Pump(() => events.Count > 0, () => client.Update(0)));
        Assert.Equal(new[] { false }, events);
        Assert.False(client.isConnected);

        // a connect result that comes after Close is caught, not thrown on the socket's thread
        var late = new LateConnector();
        late.Connect("127.0.0.1", port);
        late.Close();
        late.Finish();
    }

    /// <summary>
    /// Exposes Connector's OnConnect so the test can deliver a connect result after Close.
    /// </summary>
    class LateConnector : Connector
    {
        public LateConnector() : base(new MsgRouter()) { }
        public void Finish() => OnConnect(null);
    }

    [Fact]
    public void NoPongFor30SecondsClosesTheLink()
    {
        using var server = new FrameServer(); // reads pings, never answers
        var events = new List<bool>();
        OzTcpClient client = Connect(server, events);
        // Six updates of 5 seconds make 30 seconds without a pong and the link stays; half a
        // second more passes 30 and closes it.
        for (int i = 0; i < 6; i++) client.Update(5.0f);
        Assert.True(client.isConnected);
        client.Update(0.5f);
        Assert.False(client.isConnected);
        Assert.Equal(new[] { true, false }, events);
    }
}
