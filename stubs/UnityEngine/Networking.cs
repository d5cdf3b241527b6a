// Stand-in for the Unity engine: UnityWebRequest and WWW over System.Net.Http.HttpClient.
// Requests run asynchronously; the result (isDone, data, error) is set when the transfer ends and the
// operation's "completed" callback runs on the main thread in the frame loop. "file://" URLs and plain paths
// are read from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;
using UnityEngine.StandIn;

namespace UnityEngine.Networking
{
    static class Http
    {
        internal static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };

        internal class Result
        {
            public byte[] data = new byte[0];
            public long code;
            public string error;
            public bool networkError;
            public Dictionary<string, string> headers = new Dictionary<string, string>();
        }

        // runs the transfer; never throws
        internal static async Task<Result> Send(string method, string url, byte[] body, string contentType, Dictionary<string, string> headers, int timeoutSeconds, CancellationToken cancel)
        {
            var r = new Result();
            try
            {
                if (!url.Contains("://") || url.StartsWith("file://"))
                {
                    var path = url.StartsWith("file://") ? Uri.UnescapeDataString(url.Substring(7)) : url;
                    if (File.Exists(path)) { r.data = await File.ReadAllBytesAsync(path, cancel); r.code = 200; }
                    else { r.error = "Cannot connect to destination host"; r.networkError = true; }
                    return r;
                }
                using var req = new HttpRequestMessage(new HttpMethod(method), url);
                if (body != null)
                {
                    req.Content = new ByteArrayContent(body);
                    if (contentType != null) req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                }
                foreach (var h in headers)
                {
                    if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) && req.Content != null)
                    {
                        req.Content.Headers.Remove("Content-Type");
                        req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    else if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value)) req.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using var cts = CancellationTokenSource.CreateLinkedTokenSource(cancel);
                if (timeoutSeconds > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
                using var resp = await Client.SendAsync(req, cts.Token);
                r.code = (long)resp.StatusCode;
                r.data = await resp.Content.ReadAsByteArrayAsync(cts.Token);
                foreach (var h in resp.Headers) r.headers[h.Key] = string.Join(", ", h.Value);
                foreach (var h in resp.Content.Headers) r.headers[h.Key] = string.Join(", ", h.Value);
                if (r.code >= 400) r.error = "HTTP/1.1 " + r.code + " " + resp.ReasonPhrase;
            }
            catch (OperationCanceledException) { r.error = cancel.IsCancellationRequested ? "Request aborted" : "Request timeout"; r.networkError = true; }
            catch (Exception e) { r.error = e.InnerException?.Message ?? e.Message; r.networkError = true; }
            return r;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError }

        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        Http.Result res;
        volatile bool done;
        UnityWebRequestAsyncOperation op;

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        public bool isDone => done;
        public bool isNetworkError => done && res.networkError;
        public bool isHttpError => done && !res.networkError && res.code >= 400;
        public Result result => !done ? Result.InProgress : res.networkError ? Result.ConnectionError : res.code >= 400 ? Result.ProtocolError : Result.Success;
        public string error => done ? res.error : null;
        /// <summary>
        /// The count stays 0 until the whole transfer ends, whereas Unity reports bytes as they
        /// arrive.
        /// </summary>
        public ulong downloadedBytes => done ? (ulong)res.data.Length : 0;

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Post(string uri, string postData)
            => new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(Escape(postData))) { contentType = "application/x-www-form-urlencoded" });
        static string Escape(string s) => Uri.EscapeDataString(s ?? "").Replace("%20", "+").Replace("%3D", "=").Replace("%26", "&");

        public void SetRequestHeader(string name, string value) => headers[name] = value;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second call returns the same operation and starts nothing, whereas Unity throws
            // InvalidOperationException when a request is sent twice.
            if (op != null) return op;
            op = new UnityWebRequestAsyncOperation { webRequest = this };
            var body = uploadHandler?.data;
            var ct = uploadHandler?.contentType;
            Task.Run(async () =>
            {
                var r = await Http.Send(method, url, body, ct, headers, timeout, cancel.Token);
                try { downloadHandler?.Receive(r.data, r.error == null || r.code > 0); }
                catch (Exception e) { r.error = e.Message; r.networkError = true; }
                res = r;
                done = true;
                Engine.Post(op.Complete);
            });
            return op;
        }
        public void Abort() => cancel.Cancel();
        public void Dispose() { }
    }

    public class DownloadHandler : IDisposable
    {
        protected byte[] bytes;
        public bool isDone { get; private set; }
        public byte[] data => bytes;
        public string text => bytes == null ? null : Encoding.UTF8.GetString(bytes);
        internal virtual void Receive(byte[] d, bool ok) { bytes = d; isDone = true; }
        public void Dispose() { }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D tex;
        public DownloadHandlerTexture() { }
        public Texture2D texture => tex;
        internal override void Receive(byte[] d, bool ok)
        {
            base.Receive(d, ok);
            // The received bytes are not decoded: the texture is always a new blank 2 by 2,
            // whereas Unity loads the downloaded image into it.
            tex = new Texture2D(2, 2);
        }
        public static Texture2D GetContent(UnityWebRequest www) => (www.downloadHandler as DownloadHandlerTexture)?.texture;
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, "GET", new DownloadHandlerTexture(), null);
    }

    public class UploadHandler : IDisposable
    {
        protected byte[] payload;
        public byte[] data => payload;
        public string contentType { get; set; }
        public void Dispose() { }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { payload = data; }
    }
}

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest request;

        public WWW(string url) : this(url, null, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, null) { }
        WWW(string url, byte[] postData, Dictionary<string, string> headers, object _)
        {
            this.url = url;
            request = new UnityWebRequest(url, postData == null ? "GET" : "POST", new DownloadHandlerBuffer(),
                postData == null ? null : new UploadHandlerRaw(postData) { contentType = "application/x-www-form-urlencoded" });
            if (headers != null) foreach (var kv in headers) request.SetRequestHeader(kv.Key, kv.Value);
            request.SendWebRequest();
        }

        public string url { get; }
        public bool isDone => request.isDone;
        public override bool keepWaiting => !request.isDone;
        public string error => request.isDone && request.error != null ? request.error : null;
        public byte[] bytes => request.isDone ? request.downloadHandler.data ?? new byte[0] : new byte[0];
        public string text => request.isDone ? request.downloadHandler.text ?? "" : "";
        public void Dispose() => request.Dispose();
    }
}
