/*
 * Decodes, strictly in this order from one reader: two integers, a counted array of strings, and a
 * counted list of HeroAndEquipAttributeStruct records. The string array is rebuilt on each Read.
 * attributeStructs is created once in the constructor and appended to.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class GetJourneyHeroAndEquipInfoResponse : BaseReadProtocol
    {
        public int allWarPower;
        
        public int positionId;
        
        public string[] heroUpList;
        
        public List<HeroAndEquipAttributeStruct> attributeStructs;

        public GetJourneyHeroAndEquipInfoResponse()
        {
            attributeStructs = new List<HeroAndEquipAttributeStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.allWarPower = netReader.ReadVaryInt();
            this.positionId = netReader.ReadVaryInt();
            // The count comes first. For a count of 3, three ReadString16 calls fill indexes 0 to
            // 2.
            int heroUpListlength = netReader.ReadVaryInt();
            this.heroUpList = new string[heroUpListlength];
            for (int i = 0;i < heroUpListlength;i++)
            {
                heroUpList[i] = netReader.ReadString16();
            }
            {
                // Each struct reads its own fields. It must consume exactly its encoded size, or
                // later data will not line up.
                int attributeStructsLen = netReader.ReadVaryInt();
                for (int i = 0;i < attributeStructsLen;i++)
                {
                    HeroAndEquipAttributeStruct attributeStructsItem = new HeroAndEquipAttributeStruct();
                    attributeStructsItem.Read(netReader);
                    attributeStructs.Add(attributeStructsItem);
                }
            }
            
        }
    }
}
