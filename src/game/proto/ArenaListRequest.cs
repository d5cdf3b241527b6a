/*
 * Requests the arena opponent list with two integer flags: whether this is a manual refresh, and
 * whether that refresh is the free or the paid kind.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ArenaListRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //0 非手动刷新 1手动刷新
        public int isRefresh;
        //是否免费刷新 0付费 1免费
        public int isAD;

        public ArenaListRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteVaryNum(this.isRefresh);
            netWriter.WriteVaryNum(this.isAD);

        }
	}
}
