/*
 * Writes the length of id and then each element in order. id must be non-null before Write is
 * called.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GuidanceArrayRequest : BaseWriteProtocol
		{
		
		public int[] id;
		
		public GuidanceArrayRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{	int idlength = id.Length;
			netWriter.WriteVaryNum(idlength);
			for (int i = 0;i < idlength;i++)
			{
				netWriter.WriteVaryNum(id[i]);
			}
			
			}
		}
	}
