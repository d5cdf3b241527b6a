/*
 * Holds one fighter's combat numbers, filled from a FightRoleStruct by SetData. It keeps two hp
 * values: serverHp decides death, and hp is the shown value, which catches up through
 * SetAsServerHp or SetCurHp. Mp is clamped to 0–100 and speed to 0–1. Each setter broadcasts a
 * named message carrying the fighter so listeners can react. The skill and buff sub-components are
 * created with the object and bound to it in SetData.
 */
using game.proto;
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using game;
using DG.Tweening;

// 所有战斗者数据
public class FighterData
{
    private int _uid;
    private FightRoleStruct _data;

    private int _camp;
    /// <summary>
    /// Shown hp. serverHp below is the value GetIsDead checks.
    /// </summary>
    protected int hp;
    protected int mp;
    protected float speed;
    protected int serverHp;

    private FighterSkillData _skillComp = new FighterSkillData();

    private FighterBuffData _buffComp = new FighterBuffData();

    public int uid
    {
        get
        {
            return this._uid;
        }
        protected set
        {
            this._uid = value;
        }
    }
    public FightRoleStruct data
    {
        get
        {
            return this._data;
        }
        protected set
        {
            this._data = value;
        }
    }
    public int index => data.index;
    public int camp
    {
        get
        {
            return this._camp;
        }
        protected set
        {
            this._camp = value;
        }
    }
    public FighterSkillData skillComp
    {
        get
        {
            return this._skillComp;
        }
        protected set
        {
            this._skillComp = value;
        }
    }
    public FighterBuffData buffComp
    {
        get
        {
            return this._buffComp;
        }
        protected set
        {
            this._buffComp = value;
        }
    }
    public virtual void SetData(object obj)
    {
        // The `as` cast yields null for any other type, and the next line then throws, so obj must
        // be a FightRoleStruct. Both hp copies start at data.hp. The components are bound last,
        // after these fields are set.
        data = obj as FightRoleStruct;
        uid = data.id;
        camp = data.camp;
        hp = data.hp;
        serverHp = data.hp;
        mp = data.mp;
        skillComp.Init(this);
        buffComp.Init(this);
    }

    public virtual string GetFighterName()
    {
        if (!string.IsNullOrEmpty(data.name))
        {
            return data.name;
        }
        return "战斗者名字";
    }

    // 判定死亡
    public virtual bool GetIsDead()
    {
        // Because only serverHp is checked, a fighter can be dead while its shown hp is still
        // positive, until SetAsServerHp runs.
        return GetCheckDeadHp() <= 0;
    }

    public virtual int GetCheckDeadHp()
    {
        return serverHp;
    }
    // 设置服务器模拟计算结果
    public virtual void SetServerHp(int hp)
    {
        serverHp = hp;
    }
    // 设置服务器模拟计算结果
    public virtual void AddMp(int mp)
    {
        // Goes through SetServerMp, so the sum is clamped: mp 90 plus 30 gives 120, stored as 100;
        // mp 10 plus -25 gives 0.
        SetServerMp(GetCurMp() + mp);
    }
    // 设置服务器模拟计算结果
    public virtual void SetServerMp(int mp)
    {
        this.mp = Mathf.Clamp(mp, 0, 100);
        FightMessageManager.Broadcast("OnFighterMpChanged", this);
    }
    // 当前血量
    public int GetCurHp()
    {
        return hp;
    }
    // 最大血量
    public int GetMaxHp()
    {
        return data.maxHp;
    }
    // 设置实际血量
    public void SetCurHp(int hp)
    {
        // Capped only above. With maxHp 500, 620 is stored as 500, while -30 stays -30.
        this.hp = Mathf.Min(GetMaxHp(), hp);
        FightMessageManager.Broadcast("OnFighterHpChanged", this);
    }
    // 设置为服务器血量，用于表现
    public virtual void SetAsServerHp()
    {
        SetCurHp(serverHp);
    }
    // 检查死亡
    public virtual void CheckDead()
    {
        if (GetIsDead())
        {
            // Only broadcasts and changes nothing, so each call on a dead fighter sends the
            // message again.
            FightMessageManager.Broadcast("OnFighterDead", uid);
        }
    }
    // 重生
    public virtual void Reborn(int hp)
    {
        // Buffs are cleared before hp is set. Setting both hp values makes the death check and the
        // display agree, and the hp-changed message goes out before the reborn one.
        buffComp.ClearBuffs();
        SetServerHp(hp);
        SetCurHp(hp);
        FightMessageManager.Broadcast("OnFighterReborn", this);
    }
    // 当前蓝量
    public int GetCurMp()
    {
        return mp;
    }
    // 最大蓝量
    public int GetMaxMp()
    {
        return 100;
    }

    public virtual int GetConfigId()
    {
        if (data == null)
        {
            // With no data loaded, -1 stands for no config id.
            return -1;
        }
        return data.configId;
    }
    // 归一化等级
    public virtual int GetLevel()
    {
        // The raw lv is turned into a level through FightSceneArg, keyed by camp.
        return FightSceneArg.instance.GetLevel(camp, data.lv);
    }

    // 出手速度增减，设定与 CD 条组件三者统一
    public virtual void AddSpeed(float sp, int reason = 0)
    {
        SetSpeed(GetSpeedValue() + sp, reason);
    }

    // 出手速度增减，设定与 CD 条组件三者统一
    public virtual void SetSpeed(float sp, int reason = 0)
    {
        // With speed 0.8, AddSpeed(0.3) gives 1.1, stored as 1. The reason is passed on to
        // listeners.
        speed = Mathf.Clamp(sp, 0f, 1f);
        FightMessageManager.Broadcast("OnFighterSpeedChanged", this, reason);
    }

    public float GetSpeedValue()
    {
        return speed;
    }

    public int GetPositionIndex()
    {
        return index;
    }

    public virtual int GetFightPower()
    {
        var hero = DB.NewHeroDB.GetHero(data.configId);
        // Returns 0 when no hero matches the config id.
        if (hero == null)
            return 0;
        return hero.fightPower;
    }
}
