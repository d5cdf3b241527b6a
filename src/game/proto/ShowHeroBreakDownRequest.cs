/*
 * Writes the count of idList and its strings, then type and itemType as integers.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ShowHeroBreakDownRequest : BaseWriteProtocol
    {
        public List<string> idList;
        
        public int type;
        
        public int itemType;

        public ShowHeroBreakDownRequest()
        {
            // idList starts empty, so Write sends a zero count unless ids are added first.
            this.idList = new List<string>();
        }

        public override void Write(NetWriterStream netWriter)
        {
            int idListLen = idList.Count;
            netWriter.WriteVaryNum(idListLen);
            for (int i = 0;i < idListLen;i++)
            {
                netWriter.WriteString16(this.idList[i]);
            }
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteVaryNum(this.itemType);
        }
    }
}
