/*
 * Reads a count and then that many integers into a new idArray, replacing any array from an
 * earlier Read.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GuidanceArrayResponse : BaseReadProtocol
		{
		public int[] idArray;
		
		public GuidanceArrayResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	int idArraylength = netReader.ReadVaryInt();
			this.idArray = new int[idArraylength];
			for (int i = 0;i < idArraylength;i++)
			{
				idArray[i] = netReader.ReadVaryInt();
			}
		}
	}
	}
