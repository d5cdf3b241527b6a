/*
 * Deserializes an int equipAmount followed by a separately counted list of EquipBagStruct entries.
 * equipAmount is stored as sent and is not used as the loop bound.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewGetEquipBagListResponse : BaseReadProtocol
    {
        public int equipAmount;
        public List<EquipBagStruct> equipBagList;
        public NewGetEquipBagListResponse()
        {
            equipBagList = new List<EquipBagStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            equipAmount = netReader.ReadVaryInt();
            // The loop runs on its own count and appends each entry to the list made in the
            // constructor.
            int equipBagListLength = netReader.ReadVaryInt();
            for(int equipBagListIndex = 0; equipBagListIndex < equipBagListLength; equipBagListIndex++)
            {
                var item = new EquipBagStruct();
                item.Read(netReader);
                this.equipBagList.Add(item);
            }
        }
    }
}
