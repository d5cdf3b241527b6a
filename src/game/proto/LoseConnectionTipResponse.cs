/*
 * Reads an integer type followed by a tip string, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class LoseConnectionTipResponse : BaseReadProtocol
		{
		public int type;
		public string tip;
		
		public LoseConnectionTipResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	this.type = netReader.ReadVaryInt();
			this.tip = netReader.ReadString16();}
	}
	}
