/*
 * Reads minutiaId, then three counted lists in a fixed order: JourneyStruct records for bossList,
 * then integers for drawIds, then integers for vipDrawIds. Each count is read right before its
 * items, so a wrong count in one list misaligns every list after it.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class GetJourneyInfoResponse : BaseReadProtocol
    {
        public int minutiaId;
        
        public List<JourneyStruct> bossList;
        
        public List<int> drawIds;
        
        public List<int> vipDrawIds;

        public GetJourneyInfoResponse()
        {
            // The three lists are created here because Read only appends to them.
            bossList = new List<JourneyStruct>();
            drawIds = new List<int>();
            vipDrawIds = new List<int>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.minutiaId = netReader.ReadVaryInt();
            {
                int bossListLen = netReader.ReadVaryInt();
                for (int i = 0;i < bossListLen;i++)
                {
                    JourneyStruct bossListItem = new JourneyStruct();
                    bossListItem.Read(netReader);
                    bossList.Add(bossListItem);
                }
            }
            {
                // drawIds and vipDrawIds share one layout: a count followed by plain integers.
                // With counts 2 and 0, four integers are read after bossList: 2, two ids, then 0.
                int drawIdsLen = netReader.ReadVaryInt();
                for (int i = 0;i < drawIdsLen;i++)
                {
                    int drawIdsItem;
                    drawIdsItem = netReader.ReadVaryInt();
                    drawIds.Add(drawIdsItem);
                }
            }
            {
                int vipDrawIdsLen = netReader.ReadVaryInt();
                for (int i = 0;i < vipDrawIdsLen;i++)
                {
                    int vipDrawIdsItem;
                    vipDrawIdsItem = netReader.ReadVaryInt();
                    vipDrawIds.Add(vipDrawIdsItem);
                }
            }
            
        }
    }
}
