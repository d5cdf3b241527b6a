/*
 * Decodes the arena opponent list. Unlike most replies here, the counted list comes first and the
 * refresh countdown follows it.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ArenaListResponse : com.fentavan.net.socket.BaseReadProtocol{

        //列表
        public List<ArenaListStruct> list;
        //刷新倒计时
        public int refreshTime;

        public ArenaListResponse(){

            this.list = new List<ArenaListStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            int listLen = netReader.ReadVaryInt();
            for(int listIdx = 0;listIdx < listLen;listIdx++){
                ArenaListStruct listPerData = new ArenaListStruct();
                listPerData.Read(netReader);
                list.Add(listPerData);
            }
            // This is read after the last entry, so refreshTime is only correct if every entry's
            // Read consumed exactly its own bytes.
            this.refreshTime = netReader.ReadVaryInt();
        }
    }
}
