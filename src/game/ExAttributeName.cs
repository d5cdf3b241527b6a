namespace game
{
    /// <summary>
    /// Attribute table ids of the fight attributes (EquipConst ids); the hero screen shows each one
    /// in its child "battleAttr" + id.
    /// </summary>
    public enum ExAttributeName
    {
        Hp = 201,
        PhysicalAtk = 202,
        MagicAtk = 206,
        PhysicalDef = 204,
        MagicDef = 208,
        Speed = 226,
        CritOdds = 211,
        CritResistOdds = 212,
        CritMulti = 219,
        FightBackOdds = 213,
        Hit = 216,
        Dodge = 215,
        SuckBlood = 217,
        HarmMinus = 224,
        NeglectAdc = 227,
        NeglectMdc = 228,
    }
}
