/*
 * Decodes an activity shop's setup and stock: three strings, a 64-bit end time, six integer
 * settings for refreshing and its cost, then a counted list of shop entries. The entry type
 * matches the one in the refresh response, so both replies produce lists of the same shape.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetActivityShopInfoResponse : com.fentavan.net.socket.BaseReadProtocol{

        //活动ID
        public string activityId;
        //图片URL
        public string bannerUrl;
        //描述
        public string describe;
        //结束时间
        public long endTime;
        //是否开启商店刷新，1开启，0不开启 对应bool值prefs_common.actShopIsRefresh
        public int refresh;
        //商店免费刷新总次数
        public int freeRefreshTimes;
        //商店剩余免费刷新次数
        public int residueFreeCount;
        //商店刷新消耗开关
        public int refreshCostSwitch;
        //商店刷新消耗,只有refreshCostSwitch为开启才有值
        public int refreshCost;
        //商店刷新消耗数量,只有refreshCostSwitch为开启才有值
        public int refreshCostNum;
        //商店列表
        public List<ActivityShopInfoStruct> shopList;

        public GetActivityShopInfoResponse(){

            this.shopList = new List<ActivityShopInfoStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.activityId = netReader.ReadString16();
            this.bannerUrl = netReader.ReadString16();
            this.describe = netReader.ReadString16();
            // endTime is read as a full 64-bit value, not through the integer reader used for the
            // fields around it.
            this.endTime = netReader.ReadInt64();
            this.refresh = netReader.ReadVaryInt();
            this.freeRefreshTimes = netReader.ReadVaryInt();
            this.residueFreeCount = netReader.ReadVaryInt();
            // The switch is read unconditionally, and refreshCost and refreshCostNum always follow
            // it in the stream even when it is off. Only their meaning depends on the switch, not
            // their presence.
            this.refreshCostSwitch = netReader.ReadVaryInt();
            this.refreshCost = netReader.ReadVaryInt();
            this.refreshCostNum = netReader.ReadVaryInt();
            int shopListLen = netReader.ReadVaryInt();
            for(int shopListIdx = 0;shopListIdx < shopListLen;shopListIdx++){
                ActivityShopInfoStruct shopListPerData = new ActivityShopInfoStruct();
                shopListPerData.Read(netReader);
                shopList.Add(shopListPerData);
            }
        }
    }
}
