/*
 * Reads a count and then that many JourneyGuideStruct records into the list created by the
 * constructor. Each record decodes itself.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class JourneyGuideListResponse : BaseReadProtocol
    {
        public List<JourneyGuideStruct> list;

        public JourneyGuideListResponse()
        {
            list = new List<JourneyGuideStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            {
                // Items are appended, so reading twice into one instance keeps the earlier
                // records.
                int listLen = netReader.ReadVaryInt();
                for (int i = 0;i < listLen;i++)
                {
                    JourneyGuideStruct listItem = new JourneyGuideStruct();
                    listItem.Read(netReader);
                    list.Add(listItem);
                }
            }
        }
    }
}
