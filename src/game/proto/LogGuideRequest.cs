/*
 * Writes type, id and num as three integers in that fixed order with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class LogGuideRequest : BaseWriteProtocol
		{
		
		public int type;
		
		public int id;
		
		public int num;
		
		public LogGuideRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.type);
			netWriter.WriteVaryNum(this.id);
			netWriter.WriteVaryNum(this.num);
			
			}
		}
	}
