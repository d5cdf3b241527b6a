/*
 * Socket message contracts. IMsgCodec.code turns an IWriteProtocol into a NetWriterStream, and
 * decode turns a short back-command and a NetReaderStream into an object. Protocols carry a short
 * cmd; readers also report a short code. INetSocketEvent receives the socket, then open, connect,
 * close and error callbacks.
 */
using com.fentavan.stream;

namespace com.fentavan.net.socket
{
	public delegate void CmdResponse(object data);

	public interface IMsgCodec
	{
		NetWriterStream code(IWriteProtocol data);
		object decode(short backCmd, NetReaderStream bytes);
	}

	public interface INetSocketEvent
	{
		void SetNetSocket(NetWebSocket netWebSocket);
		void init();
		void ConnectedEvent();
		void onCloseEvent();
		void onOpenEvent();
		void onErrorEvent();
		void errorMessage(short cmd, short code, string errorMsg);
	}

	public interface IProtocol
	{
		void setCmd(short cmd);
		short getCmd();
	}

	public interface IReadProtocol : IProtocol
	{
		short GetCode();
		void Read(NetReaderStream netReader);
	}

	public interface IWriteProtocol : IProtocol
	{
		void Write(NetWriterStream netWriter);
	}
}
