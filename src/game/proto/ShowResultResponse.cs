/*
 * Decodes a battle replay by letting the fight structure, allocated in the constructor, read the
 * whole payload in place.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ShowResultResponse : com.fentavan.net.socket.BaseReadProtocol{

        //战报数据
        public FightStruct result;

        public ShowResultResponse(){
            this.result = new FightStruct();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.result.Read(netReader);
        }
    }
}
