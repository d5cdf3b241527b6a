/*
 * Decodes that item list as a count followed by that many entries, each reading its own fields. A
 * count of zero leaves the list empty.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class MyFreeItemResponse : com.fentavan.net.socket.BaseReadProtocol{

        //列表
        public List<MyFreeItemStruct> list;

        public MyFreeItemResponse(){

            this.list = new List<MyFreeItemStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            int listLen = netReader.ReadVaryInt();
            for(int listIdx = 0;listIdx < listLen;listIdx++){
                MyFreeItemStruct listPerData = new MyFreeItemStruct();
                listPerData.Read(netReader);
                list.Add(listPerData);
            }
        }
    }
}
