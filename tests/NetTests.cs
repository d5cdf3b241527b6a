/*
 * Feeds hand-built server frames into a NetWebSocket and checks how they decode and dispatch.
 * Receive writes the header and a body, passes them to the private message handler through
 * reflection, and then calls MainThreadNotice, after which listeners have run. The tests cover a
 * login reply decoded into LoginResponse, an error code routed to INetSocketEvent.errorMessage,
 * and the round trip of vary numbers and int64s through the streams.
 */
using System.Reflection;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game;
using game.constant;
using game.proto;
using UnityWebSocket;
using Xunit;

[Collection("Game")]
public class NetTests
{
    /// <summary>
    /// Only errorMessage records anything, so a test can read the last error as "cmd:code:text".
    /// </summary>
    class Events : INetSocketEvent
    {
        public string error;
        public void SetNetSocket(NetWebSocket netWebSocket) { }
        public void init() { }
        public void ConnectedEvent() { }
        public void onCloseEvent() { }
        public void onOpenEvent() { }
        public void onErrorEvent() { }
        public void errorMessage(short cmd, short code, string errorMsg) { error = cmd + ":" + code + ":" + errorMsg; }
    }

    static NetWebSocket Socket(Events events)
    {
        var socket = new NetWebSocket();
        // RegisterNet must be run on the socket so that S_Login replies decode into a
        // LoginResponse.
        socket.Init(GameConfig.cmdIntervalTime, events, null);
        new RegisterNet(socket);
        return socket;
    }

    // What the socket's message event hands over: int16 len, int16 cmd, byte, int16 code, body.
    static void Receive(NetWebSocket socket, short cmd, short code, System.Action<NetWriterStream> body)
    {
        var w = new NetWriterStream();
        w.WriteInt16(0);
        w.WriteInt16(cmd);
        w.WriteByte(0);
        w.WriteInt16(code);
        body(w);
        // The private handler is called through reflection with the socket event's arguments, so
        // the socket's own decoding runs without a connection.
        typeof(NetWebSocket).GetMethod("OnMessage", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(socket, new object[] { null, new MessageEventArgs(true, w.GetBuffer()) });
        socket.MainThreadNotice();
    }

    [Fact]
    public void LoginReplyDecodesThroughTheRegisteredResponse()
    {
        var socket = Socket(new Events());
        LoginResponse login = null;
        socket.AddCmdListener(CmdConst.S_Login, data => login = (LoginResponse)data);
        Receive(socket, CmdConst.S_Login, 0, w =>
        {
            w.WriteString16("1.0");
            // The body is written in the order LoginResponse reads it, so each count of zero
            // stands for an empty list.
            for (int i = 0; i < 5; i++) w.WriteVaryNum(0);
            w.WriteVaryNum(1); w.WriteVaryNum(7);      // functionGuideList [7]
            w.WriteVaryNum(0); w.WriteVaryNum(0);      // functionGuideStepList, idArray
            w.WriteVaryNum(0); w.WriteVaryNum(0);      // buyCount, talentGuide
            w.WriteInt64(1700000000000L); w.WriteInt64(0);
            w.WriteString16("u1"); w.WriteString16("Hero One");
            w.WriteVaryNum(1); w.WriteVaryNum(12);     // avatarId, roleLv
            // Eleven values 0, 100, …, 1000 fill the numeric fields in between.
            for (int i = 0; i < 11; i++) w.WriteVaryNum(i * 100);
            w.WriteInt64(0);
            for (int i = 0; i < 4; i++) w.WriteVaryNum(0);
            for (int i = 0; i < 4; i++) w.WriteInt64(0);
            w.WriteVaryNum(1); w.WriteVaryNum(1);      // music, soundEffects
            // The first of these four values becomes info.mid (1001).
            w.WriteVaryNum(1001); w.WriteVaryNum(2); w.WriteVaryNum(3); w.WriteVaryNum(1);
            w.WriteInt64(5000000000L);
            // The last of the three values becomes serverId (2).
            w.WriteVaryNum(0); w.WriteVaryNum(1); w.WriteVaryNum(2);
        });
        Assert.NotNull(login);
        Assert.Equal(new[] { 7 }, login.functionGuideList);
        Assert.Equal("Hero One", login.playerInfoStruct.name);
        Assert.Equal(12, login.playerInfoStruct.roleLv);
        Assert.Equal(1001, login.info.mid);
        Assert.Equal(5000000000L, login.goldCurrency);
        Assert.Equal(2, login.serverId);
    }

    [Fact]
    public void NonZeroCodeReachesTheErrorHandlerWithItsText()
    {
        var events = new Events();
        var socket = Socket(events);
        bool called = false;
        socket.AddCmdListener(CmdConst.S_Login, data => called = true);
        // With a non-zero code the body is just the error text, which goes to errorMessage instead
        // of the command listener.
        Receive(socket, CmdConst.S_Login, 10120, w => w.WriteString16("banned"));
        Assert.False(called);
        Assert.Equal(CmdConst.S_Login + ":10120:banned", events.error);
    }

    [Fact]
    public void VaryNumbersKeepTheirValueAcrossEveryTagForm()
    {
        // The values span small and large, positive and negative, including neighbours such as
        // 127/128 and -127/-128, so every tag form is written.
        int[] ints = { 0, -127, 121, 122, 123, 127, 128, -128, 300, -32767, 40000, -40000 };
        long[] longs = { 5, 122, 70000, 1700000000123L, -3000000000L };
        var w = new NetWriterStream();
        foreach (int v in ints) w.WriteVaryNum(v);
        foreach (long v in longs) w.WriteInt64(v);
        var r = new NetReaderStream(w.GetBuffer());
        // Reading in the same order as writing must give back each value unchanged.
        foreach (int v in ints) Assert.Equal(v, r.ReadVaryInt());
        foreach (long v in longs) Assert.Equal(v, r.ReadInt64());
    }
}
