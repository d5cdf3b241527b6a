/*
 * Serializes a world map update request as id then type, each written as a variable-length number,
 * in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class WorldMapUpdateRequest:BaseWriteProtocol
	{
		public int id;
		public int type;
		
		public WorldMapUpdateRequest()
		{
		}
		
		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.id);
			
			netWriter.WriteVaryNum(this.type);
			
		}
		
	}//end
}
