/*
 * Writes step and then handleId as two integers; the response reads them back in the same order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GuidanceStepRequest : BaseWriteProtocol
		{
		
		public int step;
		
		public int handleId;
		
		public GuidanceStepRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.step);
			netWriter.WriteVaryNum(this.handleId);
			
			}
		}
	}
