/*
 * Reads a counted list of ResetItemStruct records, a counted list of strings into idList, and a
 * final string id.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ShowHeroBreakDownResponse : BaseReadProtocol
    {
        public List<ResetItemStruct> list;
        
        public List<string> idList;
        
        public string id;

        public ShowHeroBreakDownResponse()
        {
            // Both lists are created here; Read appends to them rather than replacing them.
            list = new List<ResetItemStruct>();
            idList = new List<string>();
        }

        public override void Read(NetReaderStream netReader)
        {
            {
                int listLen = netReader.ReadVaryInt();
                for (int i = 0;i < listLen;i++)
                {
                    ResetItemStruct listItem = new ResetItemStruct();
                    listItem.Read(netReader);
                    list.Add(listItem);
                }
            }
            {
                int idListLen = netReader.ReadVaryInt();
                for (int i = 0;i < idListLen;i++)
                {
                    string idListItem;
                    idListItem = netReader.ReadString16();
                    idList.Add(idListItem);
                }
            }
            // id comes right after the last idList entry. For an idList count of 1, id is the
            // second string read after that count.
            this.id = netReader.ReadString16();
            
        }
    }
}
