/*
 * Decodes the player's auction listings as a count and that many entries. It uses the same entry
 * type as the public auction list, so both lists share one shape.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class MyAuctionListResponse : com.fentavan.net.socket.BaseReadProtocol{

        //列表
        public List<AuctionListStruct> list;

        public MyAuctionListResponse(){

            this.list = new List<AuctionListStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            int listLen = netReader.ReadVaryInt();
            for(int listIdx = 0;listIdx < listLen;listIdx++){
                AuctionListStruct listPerData = new AuctionListStruct();
                listPerData.Read(netReader);
                list.Add(listPerData);
            }
        }
    }
}
