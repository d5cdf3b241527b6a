/*
 * Answers guide condition queries by name. InitGuideDataGetter stores a key and a player id.
 * GetInt matches the key against fixed names that map to the player level, the journey position,
 * the hero count or the player's guide progress from GuideManager. GetFloat always returns 0.
 */
using XLua;
using LitJson;
namespace game{
	[Hotfix]
	public class GuideDataGetter : IGuideDataGetter
	{
		string key;
		int playerId;
		public float GetFloat ()
		{
			return 0.0f;
		}

		public int GetInt ()
		{
			switch (key)
			{
			case "玩家等级":
				return DB.MainDB.playerInfoStruct.roleLv;
			case "关卡id":
				return DB.MainDB.journeyInfo.minutiaId;
			case "英雄数量":
				return DB.NewHeroDB.GetHerosCount ();
			case "引导id":
				return GuideManager.instance.GetPlayerUid (playerId);
			case "引导大id":
				return GuideManager.instance.GetPlayerLineId (playerId);
			case "引导小id":
				return GuideManager.instance.GetPlayerStepId (playerId);
			case "上一个引导大id":
				return GuideManager.instance.GetPlayerLastLineId (playerId);
			case "玩家名字长度":
				// A missing name counts as length 0 instead of throwing.
				if (DB.MainDB.playerInfoStruct.name == null)
					return 0;
				return DB.MainDB.playerInfoStruct.name.Length;
			default :
				return -1000;
			}
		}

		public void InitGuideDataGetter (string dataName, int playerId)
		{
			key = dataName;
			this.playerId = playerId;
		}
	}

}
