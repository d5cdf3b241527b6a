/*
 * Writes id and then num as two integers with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class UpdateGuideRequest : BaseWriteProtocol
		{
		
		public int id;
		
		public int num;
		
		public UpdateGuideRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.id);
			netWriter.WriteVaryNum(this.num);
			
			}
		}
	}
