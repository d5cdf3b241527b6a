/*
 * Decodes the player's own arena info: the info structure, read in place, then a 64-bit refresh
 * countdown that follows its bytes.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class MyArenaInfoResponse : com.fentavan.net.socket.BaseReadProtocol{

        //竞技场战報
        public MyArenaInfoStruct info;
        //下次刷新倒计时
        public long time;

        public MyArenaInfoResponse(){
            this.info = new MyArenaInfoStruct();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.info.Read(netReader);
            this.time = netReader.ReadInt64();
        }
    }
}
