/*
 * Deserializes a count-prefixed list of ResetItemStruct entries, a count-prefixed list of strings,
 * and then a single trailing string id.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class ShowBreakDownResponse : BaseReadProtocol
    {
        public List<ResetItemStruct> list;
        public List<string> idList;
        public string id;
        public ShowBreakDownResponse()
        {
            list = new List<ResetItemStruct>();
            idList = new List<string>();
        }
        public override void Read(NetReaderStream netReader)
        {
            int listLength = netReader.ReadVaryInt();
            for(int listIndex = 0; listIndex < listLength; listIndex++)
            {
                var item = new ResetItemStruct();
                item.Read(netReader);
                this.list.Add(item);
            }
            // Both lists are created in the constructor and only appended to. id is read last,
            // after the final string of idList, so every count must match the entries that follow
            // it.
            int idListLength = netReader.ReadVaryInt();
            for(int idListIndex = 0; idListIndex < idListLength; idListIndex++)
            {
                var item = netReader.ReadString16();
                this.idList.Add(item);
            }
            id = netReader.ReadString16();
        }
    }
}
