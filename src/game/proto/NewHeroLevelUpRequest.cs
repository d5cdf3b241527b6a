/*
 * Writes a string id, then items and itemCounts as two separately counted integer arrays.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroLevelUpRequest : BaseWriteProtocol
    {
        public string id;
        
        public int[] items;
        
        public int[] itemCounts;

        public NewHeroLevelUpRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
            int l = this.items.Length;
            netWriter.WriteVaryNum(l);
            for (int i = 0;i < l;i++)
            {
                netWriter.WriteVaryNum(this.items[i]);
            }
            // Each array carries its own length, so nothing here forces the two to be the same
            // size. Both arrays must be non-null before Write is called.
            int itemCountslength = this.itemCounts.Length;
            netWriter.WriteVaryNum(itemCountslength);
            for (int i = 0;i < itemCountslength;i++)
            {
                netWriter.WriteVaryNum(this.itemCounts[i]);
            }
        }
    }
}
