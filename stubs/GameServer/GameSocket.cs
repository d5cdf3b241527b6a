// Stands in for the game's game server: one WebSocket connection at /ws. Client frames are
// int16 len, int16 cmd, byte 0, body; replies int16 len, int16 cmd (request cmd + 10000), byte 0,
// int16 code, body. Reply bodies come from data.json ("replies", per account "replies" first);
// after S_Login the "pushes" are sent, after other replies the "after" pushes of their request cmd, before
// them the "before" pushes (written after the reply, so they may use what it read); an error reply has
// none. C_Login names the account by its token.
// A reply may instead be {"code": n, "error": "text"} (an error reply; so is a reply meeting an ["error",
// n, "text"] field) or {"close": true} (the server drops the link without replying). A push may carry
// "after": ms (sent that long later), "close": true (the server closes the link after sending it, as when a player is kicked), and
// "when": {key: value} (sent only while the account's values[key], given in the data or read from a request, is value).
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    public class GameSocket
    {
        const short C_Login = 10101;
        const short NotLoggedIn = 10;

        readonly WebSocket socket;
        JsonObject account;
        string accountName;

        public GameSocket(WebSocket socket)
        {
            this.socket = socket;
        }

        public async Task Run()
        {
            Console.WriteLine("ws open");
            var buffer = new byte[65536];
            while (socket.State == WebSocketState.Open)
            {
                var message = new MemoryStream();
                WebSocketReceiveResult result;
                try
                {
                    do
                    {
                        result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            Console.WriteLine("ws closed");
                            await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                            return;
                        }
                        message.Write(buffer, 0, result.Count);
                    }
                    while (!result.EndOfMessage);
                }
                catch (WebSocketException e)
                {
                    Console.WriteLine("ws closed: " + e.Message);
                    return;
                }
                try
                {
                    await OnFrame(message.ToArray());
                }
                catch (Exception e)
                {
                    Console.WriteLine("ws reply failed: " + e.Message);
                }
            }
        }

        async Task OnFrame(byte[] frame)
        {
            var header = new WireReader(frame, 0);
            header.ReadInt16();
            short cmd = header.ReadInt16();
            if (cmd == C_Login)
                Login(new WireReader(frame, 5));
            if (account == null)
            {
                Console.WriteLine("ws <- " + cmd + " before login");
                await Send((short)(cmd + 10000), NotLoggedIn, ErrorBody("not logged in"));
                return;
            }
            JsonArray pushes = null, before = null;
            byte[] body = null;
            short code = 0;
            bool close = false;
            lock (Program.Data)
            {
                JsonNode reply = account["replies"]?[cmd.ToString()] ?? Program.Data["replies"]?[cmd.ToString()];
                if (reply is JsonObject error)
                {
                    close = (bool?)error["close"] ?? false;
                    code = (short)((int?)error["code"] ?? 0);
                    body = ErrorBody((string)error["error"] ?? "");
                }
                else if (reply != null)
                {
                    try { body = Wire.Encode(reply.AsArray(), account["values"].AsObject(), new WireReader(frame, 5)); }
                    catch (ErrorReply refusal) { code = refusal.Code; body = ErrorBody(refusal.Message); }
                }
                if (cmd == C_Login)
                    pushes = (JsonArray)(account["pushes"] ?? Program.Data["pushes"])?.DeepClone();
                else if (code == 0)
                {
                    pushes = (JsonArray)Program.Data["after"]?[cmd.ToString()]?.DeepClone();
                    before = (JsonArray)Program.Data["before"]?[cmd.ToString()]?.DeepClone();
                }
            }
            if (close)
            {
                Console.WriteLine("ws <- " + cmd + " (" + accountName + "): the server drops the link");
                await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                return;
            }
            if (body == null)
            {
                Console.WriteLine("ws <- " + cmd + " (" + accountName + "): no reply in the data file");
                return;
            }
            foreach (JsonNode push in before ?? new JsonArray())
                await Push(push);
            Console.WriteLine("ws <- " + cmd + " (" + accountName + ") -> " + (cmd + 10000) + ", " + body.Length + " bytes" + (code != 0 ? ", code " + code : ""));
            await Send((short)(cmd + 10000), code, body);
            if (pushes == null)
                return;
            foreach (JsonNode push in pushes)
            {
                if (push["after"] != null)
                    _ = LaterPush(push);
                else
                    await Push(push);
            }
        }

        async Task LaterPush(JsonNode push)
        {
            await Task.Delay((int)push["after"]);
            if (socket.State == WebSocketState.Open)
                await Push(push);
        }

        async Task Push(JsonNode push)
        {
            {
                short pushCmd = (short)push["cmd"];
                byte[] pushBody;
                lock (Program.Data)
                {
                    foreach (var pair in push["when"]?.AsObject() ?? new JsonObject())
                        if (account["values"][pair.Key]?.ToString() != pair.Value?.ToString())
                            return;
                    pushBody = Wire.Encode(push["body"].AsArray(), account["values"].AsObject(), null);
                }
                Console.WriteLine("ws push " + pushCmd + ", " + pushBody.Length + " bytes");
                await Send(pushCmd, 0, pushBody);
                if ((bool?)push["close"] ?? false)
                {
                    Console.WriteLine("ws closed by the server after push " + pushCmd);
                    await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
            }
        }

        /// <summary>C_Login: varint type, areaId, serverId; str16 userId, userName, token, userKey; ... (LoginRequest).</summary>
        void Login(WireReader request)
        {
            request.ReadVary();
            request.ReadVary();
            request.ReadVary();
            string userId = request.ReadString16();
            string userName = request.ReadString16();
            string token = request.ReadString16();
            lock (Program.Data)
            {
                account = Program.AccountByToken(token);
                accountName = account == null ? null : (string)account["login"]["userInfo"]["account"];
            }
            Console.WriteLine("ws C_Login user " + userId + " token " + token + " -> " + (accountName ?? "unknown token"));
        }

        static byte[] ErrorBody(string text)
        {
            var stream = new MemoryStream();
            Wire.WriteString16(stream, text);
            return stream.ToArray();
        }

        async Task Send(short cmd, short code, byte[] body)
        {
            var frame = new MemoryStream();
            Wire.WriteInt16(frame, (short)(5 + body.Length));
            Wire.WriteInt16(frame, cmd);
            frame.WriteByte(0);
            Wire.WriteInt16(frame, code);
            frame.Write(body);
            // Delayed pushes run beside the replies, and a WebSocket takes one send at a time.
            await sending.WaitAsync();
            try { await socket.SendAsync(frame.ToArray(), WebSocketMessageType.Binary, true, CancellationToken.None); }
            finally { sending.Release(); }
        }

        readonly SemaphoreSlim sending = new SemaphoreSlim(1, 1);
    }
}
