/*
 * Decodes an opponent's defensive lineup: the lineup ID and robot flag, two counted integer arrays
 * for positions and talents, then a counted list of hero entries. The arrays are sized from their
 * count before being filled, while the hero list grows by appending.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetDefendPositionInfoResponse : com.fentavan.net.socket.BaseReadProtocol{

        //防守阵位ID
        public int defendPositionId;
        //是否是机器人 1是 0不是
        public int isRobot;
        //位置ID列表
        public int[] defendPosition;
        //天赋列表
        public int[] defendAptitude;
        //英雄信息
        public List<DefendHeroInfoStruct> defendHeroInfoList;

        public GetDefendPositionInfoResponse(){

            this.defendHeroInfoList = new List<DefendHeroInfoStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.defendPositionId = netReader.ReadVaryInt();
            this.isRobot = netReader.ReadVaryInt();
            int defendPositionLen = netReader.ReadVaryInt();
            // The array is replaced on every Read, so a zero count gives an empty array rather
            // than null. For example, a count of 3 allocates int[3] and reads three integers into
            // indexes 0 to 2.
            defendPosition = new int[defendPositionLen];
            for(int defendPositionIdx = 0;defendPositionIdx < defendPositionLen;defendPositionIdx++){
                defendPosition[defendPositionIdx] = netReader.ReadVaryInt();
            }
            int defendAptitudeLen = netReader.ReadVaryInt();
            defendAptitude = new int[defendAptitudeLen];
            for(int defendAptitudeIdx = 0;defendAptitudeIdx < defendAptitudeLen;defendAptitudeIdx++){
                defendAptitude[defendAptitudeIdx] = netReader.ReadVaryInt();
            }
            // Hero entries come last and each reads its own fields. The list was created in the
            // constructor and is appended to, not cleared.
            int defendHeroInfoListLen = netReader.ReadVaryInt();
            for(int defendHeroInfoListIdx = 0;defendHeroInfoListIdx < defendHeroInfoListLen;defendHeroInfoListIdx++){
                DefendHeroInfoStruct defendHeroInfoListPerData = new DefendHeroInfoStruct();
                defendHeroInfoListPerData.Read(netReader);
                defendHeroInfoList.Add(defendHeroInfoListPerData);
            }
        }
    }
}
