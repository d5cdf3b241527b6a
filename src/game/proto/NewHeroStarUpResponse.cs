/*
 * Reads a string id and the integer heroStar, then fills basicStruct and then panelStruct.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroStarUpResponse : BaseReadProtocol
    {
        public string id;
        
        public int heroStar;
        
        public HeroAttrStruct basicStruct;
        
        public HeroAttrStruct panelStruct;

        public NewHeroStarUpResponse()
        {
            // The structs are created up front so that Read can populate the existing instances.
            basicStruct = new HeroAttrStruct();
            panelStruct = new HeroAttrStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.id = netReader.ReadString16();
            this.heroStar = netReader.ReadVaryInt();
            
            basicStruct.Read(netReader);
            panelStruct.Read(netReader);
        }
    }
}
