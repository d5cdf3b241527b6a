/*
 * Serializes the string list ids as a count taken from ids.Count, followed by each id written with
 * WriteString16.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortRemoveRequest : BaseWriteProtocol
    {
        public List<string> ids;
        public EscortRemoveRequest()
        {
            ids = new List<string>();
        }
        public override void Write(NetWriterStream netWriter)
        {
            // For example, two ids write the count 2 and then two strings; an empty list writes
            // only 0.
            int idsLength = ids.Count;
            netWriter.WriteVaryNum(idsLength);
            for(int idsIndex = 0; idsIndex < idsLength; idsIndex++)
            {
                netWriter.WriteString16(ids[idsIndex]);
            }
        }
    }
}
