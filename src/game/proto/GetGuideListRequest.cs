/*
 * A request whose Write emits no bytes; the message carries no fields.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GetGuideListRequest : BaseWriteProtocol
		{
		
		public GetGuideListRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			}
		}
	}
