/*
 * Reads a count and then that many ItemStruct records into list. Each record decodes its own
 * fields from the shared reader.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class SweepJourneyResponse : BaseReadProtocol
    {
        public List<ItemStruct> list;

        public SweepJourneyResponse()
        {
            // The list is created here because Read only appends to it; an incoming count of zero
            // leaves it empty.
            list = new List<ItemStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            {
                int listLen = netReader.ReadVaryInt();
                for (int i = 0;i < listLen;i++)
                {
                    ItemStruct listItem = new ItemStruct();
                    listItem.Read(netReader);
                    list.Add(listItem);
                }
            }
        }
    }
}
