/*
 * Reads one mail attachment's item id, count and quality, in that order, from the net stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One mail attachment.
	/// </summary>
	public class MailEquipStruct :BaseReadProtocol{
		public int itemId ;
		public int num ;
		public int quality ;
		public override void Read (NetReaderStream netReader) {
			itemId = netReader.ReadVaryInt();
			num = netReader.ReadVaryInt();
			quality = netReader.ReadVaryInt();
		}
	}
}
