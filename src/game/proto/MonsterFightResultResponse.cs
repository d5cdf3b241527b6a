/*
 * Reads result, fightTime, damage and beanId in sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class MonsterFightResultResponse : BaseReadProtocol {
		 public int result ;
		 public long fightTime ;
		 public int damage ;
		 public int beanId ;
		 public MonsterFightResultResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.result = netReader.ReadVaryInt();
            // fightTime is a long taken with ReadInt64 between ReadVaryInt calls, so each read
            // must match the sender's encoding for that field.
            this.fightTime = netReader.ReadInt64();
            this.damage = netReader.ReadVaryInt();
            this.beanId = netReader.ReadVaryInt();
		 }
		}
}
