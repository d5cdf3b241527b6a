/// <summary>
/// Damage type codes of the fight results, keys of FightDamage's subclass table. Critical, dodge and
/// revive share SkillEffectConst's codes (5, 3, 16); 8 is SkillEffectConst's rage gain; 10 is the
/// HP damage the fake fight deals and 12 the shield, the two buff effect types BuffEffectBase plays
/// as damage. The other codes are not found in the client; they are numbered after SkillEffectConst's
/// last code (21) in the order written, so that none of them takes a known code.
/// </summary>
public static class DamageTypes
{
    public const int Dodge_Harm_Type = 3;
    public const int Critical_Type = 5;
    public const int Anger_Mp = 8;
    public const int Harm_HP_Type = 10;
    public const int Buff_Shield_Type = 12;
    public const int Revive_Type = 16;
    public const int Buff_Bout_Type = 22;
    public const int Buff_Constraint_Type = 23;
    public const int Buff_Immune_Type = 24;
    public const int Buff_Resist_Type = 25;
    public const int Harm_Transfer_Type = 26;
    public const int Speed_Type = 27;
    public const int Storm_Type = 28;
}
