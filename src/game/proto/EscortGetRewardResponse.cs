/*
 * Deserializes a reward response: two ints, a double, a length-prefixed list of
 * CongratulationStruct entries that each parse themselves, and then a trailing int type.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortGetRewardResponse : BaseReadProtocol
    {
        public int msg;
        public int quality;
        public double multiple;
        public List<CongratulationStruct> list;
        public int type;
        public EscortGetRewardResponse()
        {
            list = new List<CongratulationStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            msg = netReader.ReadVaryInt();
            quality = netReader.ReadVaryInt();
            multiple = netReader.ReadVaryDouble();
            // Read only appends to the list built in the constructor, so read each instance once.
            // The type int comes after every entry, so each entry must consume exactly its own
            // data.
            int listLength = netReader.ReadVaryInt();
            for(int listIndex = 0; listIndex < listLength; listIndex++)
            {
                var item = new CongratulationStruct();
                item.Read(netReader);
                this.list.Add(item);
            }
            type = netReader.ReadVaryInt();
        }
    }
}
