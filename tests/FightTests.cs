/*
 * Checks a fight replay by feeding one attacker, one defender and one action into FightData. It
 * plays that action, applies healing and harm to the defender, and forces the defender's death,
 * which must raise OnFighterDead and decide the fight as the win the FightStruct carries.
 */
using System.Collections.Generic;
using game.proto;
using Xunit;

[Collection("Game")]
public class FightTests
{
    static FightRoleStruct Role(int id, int camp, int hp) => new FightRoleStruct { id = id, camp = camp, hp = hp, maxHp = hp, name = "r" + id };

    [Fact]
    public void AHarmFromTheReplayLowersTheTargetAndDecidesTheFightOnceAllActionsPlayed()
    {
        FightMessageManager.Init();
        var dead = new List<int>();
        FightMessageManager.AddListener<int>("OnFighterDead", dead.Add);
        var st = new FightStruct { win = 1 };
        st.atkList.Add(Role(1, 1, 500));
        st.dcList.Add(Role(2, 2, 300));
        st.actList.Add(new RoleActStruct { id = 1 });
        var data = new FightData();
        data.SetFightResult(st);

        // The fight is not yet decided while its only action is still queued.
        Assert.False(data.IsWinOrFail());
        Assert.Equal(1, data.DequeueRoleActStruct().id);
        FighterData target = data.GetFighter(2);
        // A negative amount lowers hp, so 300 - 120 = 180; the later +500 stops at maxHp 300.
        FightDamage.Create(2, -120, DamageTypes.Harm_HP_Type, 1).Invoke(target);
        Assert.Equal(180, target.GetCurHp());
        FightDamage.Create(2, 500, DamageTypes.Harm_HP_Type, 1).Invoke(target);
        Assert.Equal(300, target.GetCurHp());   // healing stops at max hp

        target.SetServerHp(0);
        target.CheckDead();
        Assert.Equal(new[] { 2 }, dead);
        Assert.True(data.IsWinOrFail());
        Assert.True(data.IsWin());
    }
}
