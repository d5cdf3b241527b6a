/*
 * Plain record of a chat partner's id, name and level, with no behavior.
 */
using UnityEngine;
namespace game.model {

	public class privateChatModel{
		public string playerId;
		public string playerName;
		public int playerLv;
	}

}
