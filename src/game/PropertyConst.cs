namespace game
{
    /// <summary>
    /// Panel attribute ids of the hero role table (NewHeroModel: 120 HP, 100 attack, 110 defence,
    /// 130 speed, 140 crit, 160 crit damage, 190 effect hit, 200 effect resist).
    /// </summary>
    public enum PropertyConst
    {
        Hp = 120,
        Attack = 100,
        Defend = 110,
        Speed = 130,
        Critical = 140,
        CriticalAttack = 160,
        EffectHit = 190,
        EffectDefend = 200,
    }
}
