/*
 * Writes two integer arrays back to back, functionGuideList first and then functionGuideStepList.
 * Each array is written as its length followed by its elements.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class GuidanceTwoArrayRequest : BaseWriteProtocol
		{
		
		public int[] functionGuideList;
		
		public int[] functionGuideStepList;
		
		public GuidanceTwoArrayRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{	int functionGuideListlength = functionGuideList.Length;
			netWriter.WriteVaryNum(functionGuideListlength);
			for (int i = 0;i < functionGuideListlength;i++)
			{
				netWriter.WriteVaryNum(functionGuideList[i]);
			}
			
			// The two lengths are written separately, so the arrays may differ in size. Both
			// arrays must be non-null.
			int functionGuideStepListlength = functionGuideStepList.Length;
			netWriter.WriteVaryNum(functionGuideStepListlength);
			for (int i = 0;i < functionGuideStepListlength;i++)
			{
				netWriter.WriteVaryNum(functionGuideStepList[i]);
			}
			
			}
		}
	}
