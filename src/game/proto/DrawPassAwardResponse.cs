/*
 * Reads a minutiaId, then a counted list of CongratulationStruct records. Each record is decoded
 * by its own Read from the shared reader.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class DrawPassAwardResponse : BaseReadProtocol
    {
        public int minutiaId;
        
        public List<CongratulationStruct> list;

        public DrawPassAwardResponse()
        {
            list = new List<CongratulationStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.minutiaId = netReader.ReadVaryInt();
            {
                // The count comes before the items, and a count of zero leaves the list empty.
                // Items are appended to whatever the instance already holds.
                int listLen = netReader.ReadVaryInt();
                for (int i = 0;i < listLen;i++)
                {
                    CongratulationStruct listItem = new CongratulationStruct();
                    listItem.Read(netReader);
                    list.Add(listItem);
                }
            }
        }
    }
}
