/*
 * Runs a binary message protocol over a UnityWebSocket connection. Send packs a command number and
 * an optional body into a length-prefixed frame, and drops it when the same command was sent
 * within the interval. OnMessage runs on the socket's callback thread: it decodes each frame into
 * a registered response type, or an error response, and queues it in a concurrent queue.
 * MainThreadNotice must be polled from Unity's main thread to drain that queue into the listeners
 * registered per command. Init must be called before Connected or Send because both use the event
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using com.fentavan.stream;
using UnityEngine;
using UnityWebSocket;
using XLua;

namespace com.fentavan.net.socket{
	public class NetWebSocket {
		//发送是否走gm命令
		public bool isGMCmd = false;
		//事件处理器
		private INetSocketEvent netSocketEvent;
		//消息解析器
		private IMsgCodec msgCodec;
		//WebSocket对象
		private WebSocket webSocket;
		//响应协议映射
		private Dictionary<short, Type> respCmdTypeDic = new Dictionary<short, Type>(); 

		//协议间隔时间
		private Dictionary<short, float> timeCmdDic = new Dictionary<short, float>(); 
		
		//快速发送协议映射
		private Dictionary<short, object> fastCmdDic = new Dictionary<short, object>();

		//协议发送间隔时间
		private float cmdIntervalTime = 0;
		
		//回调队列
		private ConcurrentQueue<IReadProtocol> responseQueue = new ConcurrentQueue<IReadProtocol>();
		//是否处于连接状态
		private bool isConnected = false;
		//响应回调映射
		private Dictionary<short, CmdResponse> cmdResponseDic =new Dictionary<short, CmdResponse>();

		//初始化
		public void Init(float cmdIntervalTime,INetSocketEvent netSocketEvent,IMsgCodec msgCodec)
		{
			this.netSocketEvent=netSocketEvent;
			// This gives the event handler a back-reference to this socket wrapper.
			this.netSocketEvent.SetNetSocket(this);
			this.msgCodec = msgCodec;
			
			this.cmdIntervalTime = cmdIntervalTime;
			
			this.isConnected = false;
		}

		//重置
		public void Reset()
		{
			// Reset drops throttle times and every listener and swaps in an empty queue, so
			// undelivered responses are lost and listeners must be registered again.
			this.isConnected = false;
			this.timeCmdDic.Clear();
			this.cmdResponseDic.Clear();
			this.responseQueue = new ConcurrentQueue<IReadProtocol>();
			//多次创建相同连接，导致OnClose无法掉起，旧webSocket无法释放
			if (webSocket != null)
			{
				try
        			{
					// The handlers are detached before CloseAsync, so the old socket's close
					// cannot call OnClose and clear isConnected or notify the handler for a
					// connection that has been replaced.
					webSocket.OnMessage -= OnMessage;
					webSocket.OnOpen -= OnOpen;
					webSocket.OnError -= OnError;
					webSocket.OnClose -= OnClose;
					webSocket.CloseAsync();//关闭现有webSocket
					UnityEngine.Debug.Log("关闭现有webSocket");
				}
				catch (Exception e)
				{
					UnityEngine.Debug.LogError("释放webSocket监听事件报错");
					UnityEngine.Debug.LogError(e);
				}
			}
		}

		//获取webSocket
		public WebSocket getWebSocket(){ return webSocket; }

		//连接WebSocket
		public void Connected(string host,int port){ Connected("ws://"+host+":"+port+"/ws"); }
		//连接WebSocket
		public void Connected(string url)
		{
			// isConnected becomes true when a connect is requested, not when the socket opens.
			// Until OnError, OnClose, Reset or Init clears it, any further call is ignored.
			if (this.isConnected)
			{
				UnityEngine.Debug.Log("'已经处于连接状态了");
				return;
			}
			
			this.isConnected = true;
			
			Debug.Log("======connected==="+url);
			webSocket = new WebSocket(url);
			webSocket.OnMessage += OnMessage;
			webSocket.OnOpen += OnOpen;
			webSocket.OnError += OnError;
			webSocket.OnClose += OnClose;
			webSocket.ConnectAsync();
			Debug.Log("======ConnectAsync===");
			// ConnectedEvent fires as soon as the connect has started, before the socket opens.
			// onOpenEvent reports the actual open from OnOpen.
			netSocketEvent.ConnectedEvent();
		}
		static object timeCmdKey = ASF.Value;
		//设置不推送时间的cmd
		public void setFastCmd(short cmd)
		{
			// Only the presence of the key matters: it exempts the command from the send interval.
			fastCmdDic[cmd]=timeCmdKey;
		}

		//消息处理器,需要主线程,unity的回调不在主线程里
		public void MainThreadNotice()
		{
			if (responseQueue == null)
				return;

			if (responseQueue.IsEmpty)
			{
				return;
			}

			while (!responseQueue.IsEmpty)
			{
				IReadProtocol dequeue;
				if (responseQueue.TryDequeue(out dequeue))
				{
					//请求错误协议
					if (dequeue.GetCode()!=0)
					{
						ErrorMsgResponse msgResponse = (ErrorMsgResponse)dequeue;
                        
						netSocketEvent.errorMessage(dequeue.getCmd(), dequeue.GetCode(), msgResponse.errorMsg);
						continue;
					}
					
					if (cmdResponseDic.ContainsKey(dequeue.getCmd()))
					{
						CmdResponse cmdResponse =cmdResponseDic[dequeue.getCmd()];
						// A failing listener is logged, and draining carries on with the next
						// response.
						try
						{
							cmdResponse.Invoke(dequeue);
						}
						catch (Exception e)
						{
							UnityEngine.Debug.LogError(string.Format("{0}协议回调报错: {1}", dequeue.getCmd(), e));
						}
					}
					else
					{
						Debug.Log("cmd"+dequeue.getCmd()+"没有CmdResponse解析体");
					}
					
				}
				else
				{
					return;
				}
			}
		}

		//添加协议回调监听
		public void AddCmdListener(short cmd,CmdResponse cmdResponse)
		{
			if (cmdResponseDic.ContainsKey(cmd))
			{
				// Listeners for one command are combined into a multicast delegate, so adding the
				// same delegate twice makes it run twice.
				cmdResponseDic[cmd] += cmdResponse;
			}
			else
			{
				cmdResponseDic[cmd]=cmdResponse;
			}
		}
		
		//移除生效协议
		public void RemoveCmdListener(short cmd,CmdResponse cmdResponse)
		{
			if (cmdResponseDic.ContainsKey(cmd))
			{
				cmdResponseDic[cmd] -= cmdResponse;
				// Removing the last delegate leaves null, so the key is removed.
				if (cmdResponseDic[cmd]==null)
				{
					cmdResponseDic.Remove(cmd);
				}
			}
		}
        
		//注册响应协议映射
		public void RegResponseType(short respCmd,Type type)
		{
			respCmdTypeDic[respCmd] = type;
		}
		
		//通过协议号+读写接口发送到socket
		public void Send(short cmd,IWriteProtocol data=null)
		{
			// Worked example with an interval of 0.5 s: a command sent at 10.0 and again at 10.3
			// is dropped silently (0.3 < 0.5), while a send at 10.6 goes out and resets the time.
			// The time is recorded before the open-state check, so an attempt refused because the
			// socket is closed still starts the interval.
			if (!fastCmdDic.ContainsKey(cmd))
			{
				if (!isGMCmd)
				{
					float currentTime = Time.time;
					if (timeCmdDic.ContainsKey(cmd))
					{
						float oldTime = timeCmdDic[cmd];
						if (currentTime - oldTime < cmdIntervalTime)
						{
							return;
						}
						timeCmdDic[cmd]=currentTime;
					}
					else
					{
						timeCmdDic[cmd]=currentTime;
					}
				}
			}
			
			// webSocket is created only by Connected, so Send needs an earlier Connected. If the
			// socket is not open, the close event fires and nothing is sent.
			if (webSocket.ReadyState != WebSocketState.Open)
			{
				netSocketEvent.onCloseEvent();
				return;
			}

			// Inner packet: the command as int16, a zero byte, then the body.
			NetWriterStream writerStream = new NetWriterStream();
			writerStream.WriteInt16(cmd);
			writerStream.WriteByte(0);
			if (data != null)
			{
				data.Write(writerStream);//clone:写入数据改变指针位置
			}

			byte[] nDataBytes=writerStream.GetBuffer();//if必须用变量钳住该对象
			// Outer frame: an int16 holding the length of the inner buffer, then the inner bytes.
			// For example, a 10-byte body gives a 13-byte inner packet, which is prefixed with 13.
			NetWriterStream writerStream2 = new NetWriterStream();
			writerStream2.WriteInt16((short)nDataBytes.Length);
			writerStream2.WriteBytes(nDataBytes);
			
			webSocket.SendAsync(writerStream2.GetBuffer());
		}
		
		//直接调用写入接口，支持int,string
		public void SendParams(short cmd,params System.Object[] param)
		{
			NetWriterStream writerStream = new NetWriterStream();
			foreach (System.Object o in param)
			{
				// Nulls and values other than string or Int32 are skipped without writing
				// anything.
				if(o ==null)
					continue;
				switch(o){
					case string _str:
						writerStream.WriteString16(_str);
						break;
					case Int32 _int32:
						int intValue = _int32;
						writerStream.WriteVaryNum(intValue);
						break;
				}
			}
		}
		
		
        #region WebSocket监听事件
        //错误回调
		private void OnError(object sender, ErrorEventArgs e)
		{
			// Clearing isConnected here, and in OnClose, lets Connected open a new connection.
			this.isConnected = false;
			netSocketEvent.onErrorEvent();
		}
		
		//关闭回调
		private void OnClose(object sender, CloseEventArgs e)
		{
			this.isConnected = false;
			netSocketEvent.onCloseEvent();
		}

		//链接回调
		private void OnOpen(object sender, EventArgs e)
		{
			Debug.Log("OnOpen"+e);
			// Both branches only log. onOpenEvent fires even when the sender is not the current
			// socket.
			if(sender!=webSocket)
			{
				UnityEngine.Debug.Log("OnOpen"+e);
			}
			netSocketEvent.onOpenEvent();
		}

		//消息回调
		private void OnMessage(object sender, MessageEventArgs e)
		{
			// The header is read in the same order Send writes it: frame length, command, a single
			// byte, then the response code as int16.
			NetReaderStream reader = new NetReaderStream(e.RawData);
			short length = reader.ReadInt16();
			int bodyLength = reader.GetLength()-2;
			short cmd=reader.ReadInt16();
			reader.ReadByte();
			short code = reader.ReadInt16();

			if (code == 0)
			{
				// A successful response whose command has no registered type is logged and
				// dropped.
				if (!respCmdTypeDic.ContainsKey(cmd))
				{
					UnityEngine.Debug.LogError("cmd"+cmd+"没有对应的消息解析对象");
					return;
				}

				// The registered type needs a parameterless constructor.
				IReadProtocol response = (IReadProtocol)Activator.CreateInstance(respCmdTypeDic[cmd]);
				try
				{
					response.Read(reader);
				}
				catch (Exception _e)
				{
					UnityEngine.Debug.LogError(string.Format("解析二进制数据报错: {0}", _e));
					// After logging, the exception is rethrown, so the response is never queued.
					throw;
				}
				response.setCmd(cmd);
				responseQueue.Enqueue(response);
			}
			else
			{
				// On a nonzero code, the rest of the frame is read as an error message, whatever
				// the command.
				ErrorMsgResponse msgResponse = new ErrorMsgResponse();
				msgResponse.setCode(code);
				msgResponse.setCmd(cmd);
				msgResponse.Read(reader);
				responseQueue.Enqueue(msgResponse);
			}
		}
		#endregion
	}
}
