/*
 * Decodes a public auction search: the counted list of lots comes first, followed by a filter mode
 * and search text with the same names as fields of the list request.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class PublicAuctionListResponse : com.fentavan.net.socket.BaseReadProtocol{

        //列表
        public List<AuctionListStruct> list;
        //筛选模式 0全部 1竞拍 2一口价
        public int auctionType;
        //搜索文本
        public string text;

        public PublicAuctionListResponse(){

            this.list = new List<AuctionListStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            int listLen = netReader.ReadVaryInt();
            for(int listIdx = 0;listIdx < listLen;listIdx++){
                AuctionListStruct listPerData = new AuctionListStruct();
                listPerData.Read(netReader);
                list.Add(listPerData);
            }
            // These two fields are read only after every lot has consumed its bytes.
            this.auctionType = netReader.ReadVaryInt();
            this.text = netReader.ReadString16();
        }
    }
}
