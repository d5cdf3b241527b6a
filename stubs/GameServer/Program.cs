// Stands in for the game's account, resource and game servers: one program on 127.0.0.1 that answers
// the HTTP account API, serves the hot-fix resource files and speaks the WebSocket game protocol at /ws,
// all from a data file that a user can edit (data.json; reply bodies are described at the top of Wire.cs).
// Settings: --port N or GAME_SERVER_PORT (default 8090), --data path or GAME_SERVER_DATA
// (default stubs/GameServer/data.json; more "replies" in data/*.json beside it), --res folder or GAME_SERVER_RES (default stubs/GameServer/res).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace GameServer
{
    public static class Program
    {
        public static int Port;
        /// <summary>The data file; register/register and "set" change it in memory only. Lock it while reading.</summary>
        public static JsonObject Data;
        static string resDir;

        public static void Main(string[] args)
        {
            Port = int.Parse(Setting(args, "--port", "GAME_SERVER_PORT", "8090"));
            string dataPath = Setting(args, "--data", "GAME_SERVER_DATA", DefaultPath("data.json"));
            resDir = Setting(args, "--res", "GAME_SERVER_RES", DefaultPath("res"));
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            Data = JsonNode.Parse(File.ReadAllText(dataPath), null, options).AsObject();
            // More replies, one file per group of screens, in the folder "data" beside the data file.
            string more = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataPath)), "data");
            if (Directory.Exists(more))
                foreach (string file in Directory.GetFiles(more, "*.json"))
                {
                    JsonNode group = JsonNode.Parse(File.ReadAllText(file), null, options);
                    foreach (var pair in group["replies"].AsObject())
                        Data["replies"][pair.Key] = pair.Value.DeepClone();
                    // "after": request cmd -> pushes ([{cmd, body}]) sent after its reply.
                    foreach (var pair in group["after"]?.AsObject() ?? new JsonObject())
                        (Data["after"] ??= new JsonObject())[pair.Key] = pair.Value.DeepClone();
                    // "before": request cmd -> pushes sent before its reply.
                    foreach (var pair in group["before"]?.AsObject() ?? new JsonObject())
                        (Data["before"] ??= new JsonObject())[pair.Key] = pair.Value.DeepClone();
                    // "accounts": more accounts (for the jobs that need their own replies or pushes).
                    foreach (var pair in group["accounts"]?.AsObject() ?? new JsonObject())
                        Data["accounts"][pair.Key] = pair.Value.DeepClone();
                }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Console.WriteLine("game server stand-in on http://127.0.0.1:" + Port + "/ (ws at /ws), data " + dataPath + ", res " + resDir);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Task.Run(() => Handle(context));
            }
        }

        static string Setting(string[] args, string option, string env, string def)
        {
            int i = Array.IndexOf(args, option);
            if (i >= 0 && i + 1 < args.Length)
                return args[i + 1];
            return Environment.GetEnvironmentVariable(env) ?? def;
        }

        /// <summary>stubs/GameServer/name seen from the repository root, else name in the working directory.</summary>
        static string DefaultPath(string name)
        {
            string path = Path.Combine("stubs", "GameServer", name);
            return File.Exists(path) || Directory.Exists(path) ? path : name;
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        static async Task Handle(HttpListenerContext context)
        {
            try
            {
                // ResourcesUrl + "/" + ... may give "//"; it names the same file.
                string path = Regex.Replace(context.Request.Url.AbsolutePath, "/+", "/");
                if (path == "/ws" && context.Request.IsWebSocketRequest)
                {
                    var ws = await context.AcceptWebSocketAsync(null);
                    await new GameSocket(ws.WebSocket).Run();
                    return;
                }
                Console.WriteLine("http " + context.Request.HttpMethod + " " + context.Request.RawUrl);
                if (path.StartsWith("/res/"))
                {
                    ServeFile(context.Response, path.Substring("/res/".Length));
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JsonObject request = body.Trim().StartsWith("{") ? JsonNode.Parse(body).AsObject() : new JsonObject();
                JsonNode reply;
                lock (Data)
                {
                    reply = Reply(path.Trim('/'), request);
                }
                if (reply == null)
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToJsonString());
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.Close(bytes, false);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        static void ServeFile(HttpListenerResponse response, string relative)
        {
            string file = Path.GetFullPath(Path.Combine(resDir, relative));
            if (!file.StartsWith(Path.GetFullPath(resDir)) || !File.Exists(file))
            {
                Console.WriteLine("  not found: " + file);
                response.StatusCode = 404;
                response.Close();
                return;
            }
            response.Close(File.ReadAllBytes(file), false);
        }

        /// <summary>The JSON reply for an account API path; fixed replies come from the data file's "http" map.</summary>
        static JsonNode Reply(string path, JsonObject request)
        {
            switch (path)
            {
                case "login/login":
                    return Login((string)request["account"], (string)request["password"]);
                case "server/server":
                    if (AccountByToken((string)request["token"]) == null)
                        return Error(10006, "login expired");
                    var areas = (JsonArray)Data["areas"].DeepClone();
                    foreach (JsonNode area in areas)
                        foreach (JsonNode server in area["servers"].AsArray())
                            FillAddress(server.AsObject());
                    return Success(new JsonObject { ["code"] = 0, ["areas"] = areas });
                case "register/register":
                    return Register((string)request["account"], (string)request["password"]);
            }
            return Data["http"]?[path]?.DeepClone();
        }

        static JsonNode Login(string name, string password)
        {
            JsonObject account = Data["accounts"][name ?? ""]?.AsObject();
            if (account == null || (string)account["password"] != password)
                return Error(10005, "wrong account or password");
            var data = account["login"].DeepClone().AsObject();
            data["time"] = Now();
            data["lastLoginTime"] = Now();
            if (data["server"] == null)
                data["server"] = Data["areas"][0]["servers"][0].DeepClone();
            FillAddress(data["server"].AsObject());
            return Success(data);
        }

        static JsonNode Register(string name, string password)
        {
            JsonObject accounts = Data["accounts"].AsObject();
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(password))
                return Error(10000, "account or password not accepted");
            if (accounts.ContainsKey(name))
                return Error(10001, "account exists");
            // The new account copies "newAccount" and gets its own name, password, id and token.
            var account = Data["newAccount"].DeepClone().AsObject();
            account["password"] = password;
            var login = account["login"].AsObject();
            login["token"] = "token-" + name;
            login["userKey"] = "key-" + name;
            login["userInfo"]["id"] = name;
            login["userInfo"]["account"] = name;
            account["values"]["id"] = name;
            accounts[name] = account;
            Console.WriteLine("  registered " + name);
            return Success(new JsonObject { ["code"] = 0, ["account"] = name });
        }

        /// <summary>The account whose login token is this one, or null.</summary>
        public static JsonObject AccountByToken(string token)
        {
            foreach (var pair in Data["accounts"].AsObject())
                if ((string)pair.Value["login"]["token"] == token)
                    return pair.Value.AsObject();
            return null;
        }

        /// <summary>A server entry points at this program unless the data file names another address.</summary>
        static void FillAddress(JsonObject server)
        {
            if (server["ip"] == null)
                server["ip"] = "127.0.0.1";
            if (server["port"] == null)
                server["port"] = Port;
        }

        static JsonNode Success(JsonNode data)
        {
            return new JsonObject { ["code"] = 0, ["cmd"] = 0, ["error"] = "", ["data"] = data };
        }

        static JsonNode Error(int code, string error)
        {
            Console.WriteLine("  error " + code + ": " + error);
            return new JsonObject { ["code"] = code, ["cmd"] = 0, ["error"] = error, ["data"] = null };
        }
    }
}
