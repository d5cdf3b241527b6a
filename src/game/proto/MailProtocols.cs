/*
 * Defines the mail messages. Requests write either a mail id string or nothing, and responses read
 * integers, string id lists and mailbox entries. Nested structures are read by their own Read from
 * the same stream, so every field after them starts exactly where they stop. The order of the
 * calls in each method is the wire layout.
 */
using System.Collections.Generic;
namespace game.proto{

	public class DeleteMailResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	msg;
		public DeleteMailResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.msg = netReader.ReadVaryInt();
		}
	}


	public class DrawMailRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public string	mailId;
		public DrawMailRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteString16(this.mailId);
		}
	}


	public class DrawMailResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	msg;
		public string	id;
		public int	equipNum;
		public int	heroNum;
		public string[]	mailsId;
		public DrawMailResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.msg = netReader.ReadVaryInt();
			this.id = netReader.ReadString16();
			this.equipNum = netReader.ReadVaryInt();
			this.heroNum = netReader.ReadVaryInt();
			int mailsIdCount = netReader.ReadVaryInt();
			// The array is sized from the count just read, so a count of 2 reads exactly two
			// strings. A negative count would make the allocation throw before any string is read.
			this.mailsId = new string[mailsIdCount];
			for(int i = 0; i < mailsIdCount; i++)
			{
				this.mailsId[i] = netReader.ReadString16();
			}
		}
	}


	public class MyMailRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public string	mailId;
		public MyMailRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteString16(this.mailId);
		}
	}


	public class MyMailResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public MyMailStruct	myMail;
		public MyMailResponse()
		{
			// myMail is created here so that Read can fill it in place. Read never replaces this
			// instance.
			this.myMail = new MyMailStruct();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.myMail.Read(netReader);
		}
	}


	public class MyMailboxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MyMailboxRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MyMailboxResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MailboxStruct>	mailbox;
		public int	equipNum;
		public int	heroNum;
		public MyMailboxResponse()
		{
			// Read appends to this list without clearing it, so reading a second message into the
			// same instance would keep the earlier entries.
			this.mailbox = new List<MailboxStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int mailboxCount = netReader.ReadVaryInt();
			for(int i = 0; i < mailboxCount; i++)
			{
				MailboxStruct mailboxElement = new MailboxStruct();
				mailboxElement.Read(netReader);
				this.mailbox.Add(mailboxElement);
			}
			// equipNum and heroNum come after all mailbox entries. They line up only if each
			// MailboxStruct.Read has consumed exactly its own bytes.
			this.equipNum = netReader.ReadVaryInt();
			this.heroNum = netReader.ReadVaryInt();
		}
	}

}
