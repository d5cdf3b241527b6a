/*
 * Reads a count and then that many GuideStruct records into guideList. The constructor creates
 * guideList so that Read can append to it.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;

namespace game.proto
{
	public class GetGuideListResponse : BaseReadProtocol
		{
		public List<GuideStruct> guideList;
		
		public GetGuideListResponse()
		{
			guideList = new List<GuideStruct>();
		}

		public override void Read(NetReaderStream netReader)
		{	{
				int guideListLen = netReader.ReadVaryInt();
				for (int i = 0;i < guideListLen;i++)
				{
					GuideStruct guideListItem = new GuideStruct();
					guideListItem.Read(netReader);
					guideList.Add(guideListItem);
				}
			}
		
		}
	}
}
