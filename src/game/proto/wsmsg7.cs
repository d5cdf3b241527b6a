namespace game.proto{
	/// <summary>
	/// Resource dungeon ids (ResourceType table) and the fight type of a resource dungeon fight.
	/// </summary>
	public enum wsmsg7{
		ECOIN = 1,//绑银
		ECOMBATUNIT = 2,//军功
		EWASH = 3,//升星石
		ESOUL = 4,//轮回石
		EWAKE = 5,//觉醒石
		ESOURCEECTYPE = 14,//资源副本战斗类型
	}
}
