/*
 * Reads two debris integers, a nested HeroInfoStruct, and a counted list of ItemStruct records, in
 * that order.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroSynthesisResponse : BaseReadProtocol
    {
        public int heroDebris;
        
        public int universalDebris;
        
        public HeroInfoStruct heroInfoStruct;
        
        public List<ItemStruct> itemList;

        public NewHeroSynthesisResponse()
        {
            heroInfoStruct = new HeroInfoStruct();
            itemList = new List<ItemStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.heroDebris = netReader.ReadVaryInt();
            this.universalDebris = netReader.ReadVaryInt();
            
            // heroInfoStruct has no count prefix and must consume exactly its own bytes, because
            // the item count is read right after it.
            heroInfoStruct.Read(netReader);
            
            int itemListLen = netReader.ReadVaryInt();
            // Items are appended to itemList, so a reused instance keeps its earlier entries.
            for (int i = 0;i < itemListLen;i++)
            {
                ItemStruct itemListItem = new ItemStruct();
                itemListItem.Read(netReader);
                itemList.Add(itemListItem);
            }
        }
    }
}
