/*
 * Decodes a sign-in activity: two strings, settings for the double reward and for make-up signing,
 * the double type, a 64-bit end time, today's day index, then a counted list of day records. The
 * order of these reads is the wire layout, with string, integer and 64-bit reads interleaved, so
 * inserting or reordering a field shifts every later one.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetSignRecordInfoResponse : com.fentavan.net.socket.BaseReadProtocol{

        //活动ID
        public string activityId;
        //图片URL
        public string bannerUrl;
        //是否开启双倍大奖
        public int againDraw;
        //双倍大奖类型  2免费 3钻石
        public int againType;
        //双倍大奖提示
        public string againTips;
        //双倍大奖消耗 类型
        public int againKey;
        //双倍大奖消耗数量
        public int againValue;
        //是否开启补签
        public int retroactive;
        //补签消耗 类型
        public int retKey;
        //补签消耗数量
        public int retValue;
        //补签如果消耗道具 道具ID
        public int retExpend;
        //补签如果消耗道具 道具数量
        public int retExpendNum;
        //双倍类型  0全部双倍 1主系统双倍
        public int signType;
        //活动结束时间
        public long endTime;
        //当前是第几天
        public int index;
        //签到列表
        public List<SignRecordStruct> recordList;

        public GetSignRecordInfoResponse(){

            this.recordList = new List<SignRecordStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.activityId = netReader.ReadString16();
            this.bannerUrl = netReader.ReadString16();
            this.againDraw = netReader.ReadVaryInt();
            this.againType = netReader.ReadVaryInt();
            // againTips is a string sitting between integers, so it must stay between againType
            // and againKey.
            this.againTips = netReader.ReadString16();
            this.againKey = netReader.ReadVaryInt();
            this.againValue = netReader.ReadVaryInt();
            this.retroactive = netReader.ReadVaryInt();
            this.retKey = netReader.ReadVaryInt();
            this.retValue = netReader.ReadVaryInt();
            // retExpend and retExpendNum are always read, whether or not make-up signing costs an
            // item.
            this.retExpend = netReader.ReadVaryInt();
            this.retExpendNum = netReader.ReadVaryInt();
            this.signType = netReader.ReadVaryInt();
            this.endTime = netReader.ReadInt64();
            this.index = netReader.ReadVaryInt();
            // Each record parses its own fields. The same record type is what the sign-in response
            // returns for a single day.
            int recordListLen = netReader.ReadVaryInt();
            for(int recordListIdx = 0;recordListIdx < recordListLen;recordListIdx++){
                SignRecordStruct recordListPerData = new SignRecordStruct();
                recordListPerData.Read(netReader);
                recordList.Add(recordListPerData);
            }
        }
    }
}
