/*
 * Decodes an auctioned item's details: four integers for level, star, grade and appraisal state,
 * then two counted attribute lists read back to back.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class AuctionInfoResponse : com.fentavan.net.socket.BaseReadProtocol{

        //装备等级
        public int equipLv;
        //星级
        public int equipStar;
        //品阶
        public int equipStarLv;
        //鉴定状态 1未鉴定 2已鉴定 3猜测
        public int authenticate;
        //固定属性列表
        public List<EquipAttributeStruct> fixedList;
        //新增属性列表
        public List<EquipAttributeStruct> addList;

        public AuctionInfoResponse(){

            this.fixedList = new List<EquipAttributeStruct>();
            this.addList = new List<EquipAttributeStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.equipLv = netReader.ReadVaryInt();
            this.equipStar = netReader.ReadVaryInt();
            this.equipStarLv = netReader.ReadVaryInt();
            // authenticate uses the same 1, 2 and 3 codes as the authenticateStatus filter in the
            // public auction list request, where 0 means any.
            this.authenticate = netReader.ReadVaryInt();
            int fixedListLen = netReader.ReadVaryInt();
            for(int fixedListIdx = 0;fixedListIdx < fixedListLen;fixedListIdx++){
                EquipAttributeStruct fixedListPerData = new EquipAttributeStruct();
                fixedListPerData.Read(netReader);
                fixedList.Add(fixedListPerData);
            }
            // The second count is only reached after all fixed attributes have been read. Both
            // lists hold the same attribute type, so only their position in the stream tells them
            // apart.
            int addListLen = netReader.ReadVaryInt();
            for(int addListIdx = 0;addListIdx < addListLen;addListIdx++){
                EquipAttributeStruct addListPerData = new EquipAttributeStruct();
                addListPerData.Read(netReader);
                addList.Add(addListPerData);
            }
        }
    }
}
