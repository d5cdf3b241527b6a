// Stand-in for the UnityWebSocket library: a WebSocket client over System.Net.WebSockets.ClientWebSocket.
// With runOnMainThread set, OnOpen/OnMessage/OnError/OnClose are queued and raised on the main
// thread from the engine stand-in's frame loop; otherwise they are raised on the socket's thread.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace UnityWebSocket
{
    public enum WebSocketState : ushort { Connecting = 0, Open = 1, Closing = 2, Closed = 3 }

    public class OpenEventArgs : EventArgs { }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(bool isBinary, byte[] rawData)
        {
            IsBinary = isBinary;
            RawData = rawData;
        }

        public bool IsBinary { get; }
        public byte[] RawData { get; }
    }

    /// <summary>
    /// Error events carry no message in this stub, unlike UnityWebSocket, whose ErrorEventArgs has
    /// one.
    /// </summary>
    public class ErrorEventArgs : EventArgs { }

    /// <summary>
    /// Close events carry no status code or reason in this stub, unlike UnityWebSocket, whose
    /// CloseEventArgs has both.
    /// </summary>
    public class CloseEventArgs : EventArgs { }

    public class WebSocket : NoWebGL.Default.WebSocket
    {
        public WebSocket(string address) : base(address) { }
    }
}

namespace UnityWebSocket.NoWebGL.Default
{
    public class WebSocket
    {
        public static bool runOnMainThread = true;

        static readonly ConcurrentQueue<Action> mainThreadEvents = new ConcurrentQueue<Action>();
        static bool hooked;

        readonly ClientWebSocket socket = new ClientWebSocket();
        readonly object sendLock = new object();
        Task sending = Task.CompletedTask;
        volatile WebSocketState state = WebSocketState.Closed;

        public WebSocket(string address)
        {
            Address = address;
        }

        public string Address { get; }
        public WebSocketState ReadyState { get { return state; } }

        public event EventHandler<OpenEventArgs> OnOpen;
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<CloseEventArgs> OnClose;

        public void ConnectAsync()
        {
            if (!hooked)
            {
                hooked = true;
                UnityEngine.StandIn.Engine.OnFrame += DrainEvents;
            }
            state = WebSocketState.Connecting;
            Task.Run(Run);
        }

        async Task Run()
        {
            try
            {
                await socket.ConnectAsync(new Uri(Address), CancellationToken.None);
                state = WebSocketState.Open;
                Raise(() => OnOpen?.Invoke(this, new OpenEventArgs()));
                byte[] buffer = new byte[64 * 1024];
                MemoryStream message = new MemoryStream();
                while (true)
                {
                    WebSocketReceiveResult r = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        if (socket.State == System.Net.WebSockets.WebSocketState.CloseReceived)
                            await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        state = WebSocketState.Closed;
                        Raise(() => OnClose?.Invoke(this, new CloseEventArgs()));
                        return;
                    }
                    message.Write(buffer, 0, r.Count);
                    if (!r.EndOfMessage) continue;
                    MessageEventArgs e = new MessageEventArgs(r.MessageType == WebSocketMessageType.Binary, message.ToArray());
                    message.SetLength(0);
                    Raise(() => OnMessage?.Invoke(this, e));
                }
            }
            catch (Exception)
            {
                if (state == WebSocketState.Closed) return;
                bool closing = state == WebSocketState.Closing;
                state = WebSocketState.Closed;
                if (closing)
                    Raise(() => OnClose?.Invoke(this, new CloseEventArgs()));
                else
                    Raise(() => OnError?.Invoke(this, new ErrorEventArgs()));
            }
        }

        public void SendAsync(byte[] data)
        {
            Send(new ArraySegment<byte>(data), WebSocketMessageType.Binary);
        }

        // Sends go out one after another, in call order.
        void Send(ArraySegment<byte> data, WebSocketMessageType type)
        {
            lock (sendLock)
            {
                sending = sending.ContinueWith(async _ =>
                {
                    try
                    {
                        await socket.SendAsync(data, type, true, CancellationToken.None);
                    }
                    catch (Exception)
                    {
                        Raise(() => OnError?.Invoke(this, new ErrorEventArgs()));
                    }
                }).Unwrap();
            }
        }

        public void CloseAsync()
        {
            if (state == WebSocketState.Closed || state == WebSocketState.Closing) return;
            if (state == WebSocketState.Connecting)
            {
                state = WebSocketState.Closing;
                socket.Abort();
                return;
            }
            state = WebSocketState.Closing;
            Task.Run(async () =>
            {
                try
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
                catch (Exception)
                {
                    socket.Abort();
                }
            });
        }

        void Raise(Action e)
        {
            if (runOnMainThread)
                mainThreadEvents.Enqueue(e);
            else
                e();
        }

        static void DrainEvents()
        {
            Action e;
            while (mainThreadEvents.TryDequeue(out e))
                e();
        }
    }
}
