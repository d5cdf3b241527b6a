/*
 * Decodes a shop refresh: the remaining free refreshes first, then a counted list of shop entries.
 * The entry type is the same one the shop info response uses.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityShopRefreshResponse : com.fentavan.net.socket.BaseReadProtocol{

        //剩余免费刷新次数
        public int residueFreeCount;
        //商店列表
        public List<ActivityShopInfoStruct> shopList;

        public ActivityShopRefreshResponse(){

            this.shopList = new List<ActivityShopInfoStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.residueFreeCount = netReader.ReadVaryInt();
            // Each entry reads its own fields from the stream, so entries must be parsed strictly
            // in order. The loop appends to the list created in the constructor.
            int shopListLen = netReader.ReadVaryInt();
            for(int shopListIdx = 0;shopListIdx < shopListLen;shopListIdx++){
                ActivityShopInfoStruct shopListPerData = new ActivityShopInfoStruct();
                shopListPerData.Read(netReader);
                shopList.Add(shopListPerData);
            }
        }
    }
}
