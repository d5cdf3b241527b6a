/*
 * Writes heroId and skillId, then subSkillList as a count followed by each element.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class GmChangeHeroSkillRequest : BaseWriteProtocol {
		 public int heroId ;
		 public int skillId ;
		 public List<int> subSkillList ;
		 public GmChangeHeroSkillRequest() {
		 subSkillList = new List<int>();		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(heroId);
	            netWriter.WriteVaryNum(skillId);
		    {
		    	// The count goes first so the reader knows how many values follow; an empty list
		    	// writes only a 0.
		    	var len = subSkillList.Count;
		    	netWriter.WriteVaryNum(len);
		        for ( int i = 0; i < len; i++ ) {
                	netWriter.WriteVaryNum(subSkillList[i]);
		        }
		    }
		 }
		}
}
