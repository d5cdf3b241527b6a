/*
 * Decodes a sign-in result as the day index followed by that day's record. The record is read in
 * place into the structure created in the constructor.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class StartSignInResponse : com.fentavan.net.socket.BaseReadProtocol{

        //第几天 s_sign的INDEX字段
        public int index;
        //签到内容
        public SignRecordStruct record;

        public StartSignInResponse(){
            this.record = new SignRecordStruct();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.index = netReader.ReadVaryInt();
            this.record.Read(netReader);
        }
    }
}
