/*
 * Deserializes a mission-check response: ints, a string id and two 64-bit times, then a
 * length-prefixed list of EscortMissionStruct entries, all read in a fixed wire order.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortMissionCheckResponse : BaseReadProtocol
    {
        public int beanId;
        public int rewardId;
        public string id;
        public int quality;
        public long startTime;
        public long endTime;
        public int isRefresh;
        public List<EscortMissionStruct> list;
        public EscortMissionCheckResponse()
        {
            list = new List<EscortMissionStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            beanId = netReader.ReadVaryInt();
            rewardId = netReader.ReadVaryInt();
            id = netReader.ReadString16();
            quality = netReader.ReadVaryInt();
            // startTime and endTime use ReadInt64, not ReadVaryInt. Each field must use the reader
            // that matches how it was written, or every later field is read from the wrong
            // position.
            startTime = netReader.ReadInt64();
            endTime = netReader.ReadInt64();
            isRefresh = netReader.ReadVaryInt();
            // The list comes after all the scalars, and Read only appends to the list created in
            // the constructor.
            int listLength = netReader.ReadVaryInt();
            for(int listIndex = 0; listIndex < listLength; listIndex++)
            {
                var item = new EscortMissionStruct();
                item.Read(netReader);
                this.list.Add(item);
            }
        }
    }
}
