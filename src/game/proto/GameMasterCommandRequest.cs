/*
 * Writes a command string and then an integer type; the type bytes follow the string's bytes.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class GameMasterCommandRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public string command;
		public int type;
		public GameMasterCommandRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteString16(command);
			netWriter.WriteVaryNum(type);
		}
	}
}
