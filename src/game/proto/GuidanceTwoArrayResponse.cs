/*
 * Reads two counted integer arrays in order, creating a fresh array for each one on every Read.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GuidanceTwoArrayResponse : BaseReadProtocol
		{
		public int[] functionGuideList;
		
		public int[] functionGuideStepList;
		
		public GuidanceTwoArrayResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	int functionGuideListlength = netReader.ReadVaryInt();
			this.functionGuideList = new int[functionGuideListlength];
			for (int i = 0;i < functionGuideListlength;i++)
			{
				functionGuideList[i] = netReader.ReadVaryInt();
			}
			// The second count is read only after all items of the first array. With a first count
			// of 2, the fourth value read is the second count.
			int functionGuideStepListlength = netReader.ReadVaryInt();
			this.functionGuideStepList = new int[functionGuideStepListlength];
			for (int i = 0;i < functionGuideStepListlength;i++)
			{
				functionGuideStepList[i] = netReader.ReadVaryInt();
			}
		}
	}
	}
