namespace game.proto{
	/// <summary>
	/// Fight types sent with C_FightResult.
	/// </summary>
	public enum wsmsg5{
		ESOURCEECTYPE = 14,//资源副本
	}
}
