/*
 * Reads a single msg string, the reply's only field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class RegisterResponse : BaseReadProtocol
		{
		public string msg;
		
		public RegisterResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	this.msg = netReader.ReadString16();}
	}
	}
