/*
 * Decodes an arena check result: a status code first, then the arena ticket count, each read as
 * one integer.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class CheckArenaResultResponse : com.fentavan.net.socket.BaseReadProtocol{

        //1挑战次数不足
        public int msg;
        //竞技券
        public int arenaCoin;

        public CheckArenaResultResponse(){

        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.msg = netReader.ReadVaryInt();
            this.arenaCoin = netReader.ReadVaryInt();
        }
    }
}
