/*
 * Reads step and then handleId as integers, mirroring the layout of the matching request.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GuidanceStepResponse : BaseReadProtocol
		{
		public int step;
		public int handleId;
		
		public GuidanceStepResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	this.step = netReader.ReadVaryInt();
			this.handleId = netReader.ReadVaryInt();}
	}
	}
