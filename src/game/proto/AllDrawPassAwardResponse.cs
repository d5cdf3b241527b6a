/*
 * Reads a length-prefixed array of ids, then a length-prefixed sequence of CongratulationStruct
 * records. Each record decodes itself from the same reader.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class AllDrawPassAwardResponse : BaseReadProtocol
    {
        public int[] minutiaIds;
        
        public List<CongratulationStruct> list;

        public AllDrawPassAwardResponse()
        {
            list = new List<CongratulationStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            int minutiaIdslength = netReader.ReadVaryInt();
            // A new array replaces the old one on every Read, and a count of zero gives an empty
            // array.
            this.minutiaIds = new int[minutiaIdslength];
            for (int i = 0;i < minutiaIdslength;i++)
            {
                minutiaIds[i] = netReader.ReadVaryInt();
            }
            {
                // Items are appended to the list created in the constructor. A second Read on the
                // same instance therefore keeps the first call's entries.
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
