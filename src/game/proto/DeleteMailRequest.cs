/*
 * Writes the mail id as a single string with WriteString16; it is the only field sent.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class DeleteMailRequest : BaseWriteProtocol
		{
		
		public string mailId;
		
		public DeleteMailRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteString16(this.mailId);
			}
		}
	}
