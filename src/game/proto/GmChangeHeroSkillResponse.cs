/*
 * Reads the single integer result as the whole response body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GmChangeHeroSkillResponse : BaseReadProtocol {
		 public int result ;
		 public GmChangeHeroSkillResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.result = netReader.ReadVaryInt();
		 }
		}
}
