/*
 * Decodes the reply: a counted array of bag ID strings, the type flag, then a counted list of
 * obtained items. The array is allocated from its count on each Read, while the item list is
 * appended to the instance created in the constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ShowSellAcquireResponse : com.fentavan.net.socket.BaseReadProtocol{

        //背包ID数组
        public string[] bagIds;
        //0出售 1卖出
        public int type;
        //获得装备列表
        public List<SellAcquireStruct> list;

        public ShowSellAcquireResponse(){

            this.list = new List<SellAcquireStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            int bagIdsLen = netReader.ReadVaryInt();
            // A zero count gives an empty array. A count of 2 allocates two slots and reads two
            // strings in order.
            bagIds = new string[bagIdsLen];
            for(int bagIdsIdx = 0;bagIdsIdx < bagIdsLen;bagIdsIdx++){
                bagIds[bagIdsIdx] = netReader.ReadString16();
            }
            this.type = netReader.ReadVaryInt();
            int listLen = netReader.ReadVaryInt();
            for(int listIdx = 0;listIdx < listLen;listIdx++){
                SellAcquireStruct listPerData = new SellAcquireStruct();
                listPerData.Read(netReader);
                list.Add(listPerData);
            }
        }
    }
}
