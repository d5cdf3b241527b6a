/*
 * Reads id, a counted list of integers into talentList, two HeroAttrStruct records, and a final
 * talentCount.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroTalentActivateResponse : BaseReadProtocol
    {
        public string id;
        
        public List<int> talentList;
        
        public HeroAttrStruct basicStruct;
        
        public HeroAttrStruct panelStruct;
        
        public int talentCount;

        public NewHeroTalentActivateResponse()
        {
            talentList = new List<int>();
            basicStruct = new HeroAttrStruct();
            panelStruct = new HeroAttrStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.id = netReader.ReadString16();
            
            // A count of 2 consumes the next two integers as talent ids before basicStruct begins.
            int talentListLen = netReader.ReadVaryInt();
            for (int i = 0;i < talentListLen;i++)
            {
                int talentListItem;
                talentListItem = netReader.ReadVaryInt();
                talentList.Add(talentListItem);
            }
            
            basicStruct.Read(netReader);
            panelStruct.Read(netReader);
            // talentCount comes after both structs, so it is read correctly only if they consume
            // exactly their own bytes.
            this.talentCount = netReader.ReadVaryInt();
            
        }
    }
}
