/*
 * Decodes battle records as a count followed by that many record entries, each read by its own
 * Read. The list starts empty, so a zero count yields an empty list.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class BattleRecordListResponse : com.fentavan.net.socket.BaseReadProtocol{

        //列表
        public List<RecordListStruct> list;

        public BattleRecordListResponse(){

            this.list = new List<RecordListStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            int listLen = netReader.ReadVaryInt();
            for(int listIdx = 0;listIdx < listLen;listIdx++){
                RecordListStruct listPerData = new RecordListStruct();
                listPerData.Read(netReader);
                list.Add(listPerData);
            }
        }
    }
}
