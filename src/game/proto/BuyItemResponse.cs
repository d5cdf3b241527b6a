/*
 * Decodes a purchase result that holds a single integer code, where any nonzero value means the
 * purchase failed.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class BuyItemResponse : com.fentavan.net.socket.BaseReadProtocol{

        //非0失败
        public int msg;

        public BuyItemResponse(){

        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.msg = netReader.ReadVaryInt();
        }
    }
}
