/*
 * Deserializes a world-info response of fifteen scalar fields followed by a length-prefixed list
 * of EscortMissionStruct entries. The order of the reads is the wire order, so no field can be
 * moved or skipped without shifting everything after it.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortWorldInfoResponse : BaseReadProtocol
    {
        public int num;
        public int robTimes;
        public long lastTimeRob;
        public int refreshTimes;
        public int escortTimes;
        public int escortTimesToday;
        public int name;
        public int beanId;
        public int rewardId;
        public string id;
        public int quality;
        public long startTime;
        public long endTime;
        public long activityEndTime;
        public long activityCheckTime;
        public List<EscortMissionStruct> list;
        public EscortWorldInfoResponse()
        {
            list = new List<EscortMissionStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            num = netReader.ReadVaryInt();
            robTimes = netReader.ReadVaryInt();
            // lastTimeRob is read with ReadInt64 between two ReadVaryInt fields. Each field must
            // use the reader that matches how the sender wrote it.
            lastTimeRob = netReader.ReadInt64();
            refreshTimes = netReader.ReadVaryInt();
            escortTimes = netReader.ReadVaryInt();
            escortTimesToday = netReader.ReadVaryInt();
            name = netReader.ReadVaryInt();
            beanId = netReader.ReadVaryInt();
            rewardId = netReader.ReadVaryInt();
            // From beanId through endTime the fields follow the same sequence as the first fields
            // of EscortMissionCheckResponse. After them come two more 64-bit values instead of
            // isRefresh.
            id = netReader.ReadString16();
            quality = netReader.ReadVaryInt();
            startTime = netReader.ReadInt64();
            endTime = netReader.ReadInt64();
            activityEndTime = netReader.ReadInt64();
            activityCheckTime = netReader.ReadInt64();
            // Entries are only appended to the list built in the constructor.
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
