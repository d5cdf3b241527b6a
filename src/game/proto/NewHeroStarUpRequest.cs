/*
 * Writes a string id, then the length of items and each element. items must be non-null, and an
 * empty array writes only a zero count.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroStarUpRequest : BaseWriteProtocol
    {
        public string id;
        
        public int[] items;

        public NewHeroStarUpRequest()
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
        }
    }
}
