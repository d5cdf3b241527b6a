/*
 * Reads one mail header from the net stream. MailDB keys mails by its id and uses receiveType with
 * isRead or isDraw to decide whether a mail still holds the red point.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A mail header in the mailbox list.
	/// </summary>
	public class MailboxStruct :BaseReadProtocol{
		public string id ;
		public string title ;
		public int receiveType ;
		public int isRead ;
		public int isDraw ;
		public long sendTime ;
		public long deleteTime ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadString16();
			title = netReader.ReadString16();
			receiveType = netReader.ReadVaryInt();
			isRead = netReader.ReadVaryInt();
			isDraw = netReader.ReadVaryInt();
			sendTime = netReader.ReadInt64();
			deleteTime = netReader.ReadInt64();
		}
	}
}
