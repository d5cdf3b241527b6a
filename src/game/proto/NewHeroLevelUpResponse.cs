/*
 * Reads a string id and four integers, then two HeroAttrStruct records, basicStruct before
 * panelStruct.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroLevelUpResponse : BaseReadProtocol
    {
        public string id;
        
        public int heroLv;
        
        public int talent;
        
        public int heroExp;
        
        public int itemCount;
        
        public HeroAttrStruct basicStruct;
        
        public HeroAttrStruct panelStruct;

        public NewHeroLevelUpResponse()
        {
            // Both structs are created here because Read fills them in place.
            basicStruct = new HeroAttrStruct();
            panelStruct = new HeroAttrStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.id = netReader.ReadString16();
            this.heroLv = netReader.ReadVaryInt();
            this.talent = netReader.ReadVaryInt();
            this.heroExp = netReader.ReadVaryInt();
            this.itemCount = netReader.ReadVaryInt();
            // Both structs have the same type, so swapping these two calls would load each one
            // with the other's data.
            basicStruct.Read(netReader);
            panelStruct.Read(netReader);
        }
    }
}
