/*
 * Spawns floating combat HUD items (damage numbers, buff icons, buff-trigger icons, trigger
 * effects and skill-use tips) at fighter positions in response to fight messages. Listeners are
 * registered in Awake and removed in OnDestroy, but the pools are only built in Init, so Init must
 * run before the first of these messages arrives. Each handler takes an item from a pool, finds
 * the target fighter through FightScene.instance.fighters and refreshes the item at that fighter's
 * position. Damage pools are keyed by prefab name. The buff, buff-trigger and trigger-effect pools
 * use only the int key 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class FightSceneUIHudRoot : MonoBehaviour
{
    Dictionary<string, MonoPool<DamageHudItemBase>> itemPools = new Dictionary<string, MonoPool<DamageHudItemBase>>();

    Dictionary<int, MonoPool<BuffHudItemBase>> buffPools = new Dictionary<int, MonoPool<BuffHudItemBase>>();
    Dictionary<int, MonoPool<BuffHudItemBase>> buffTriggerPools = new Dictionary<int, MonoPool<BuffHudItemBase>>();
    MonoPool<UseSkillHudItemBase> skillItemPool;

    public virtual void Init()
    {
        // Tries to build pools for prefabs Damage0 through Damage19. AddDamageType registers
        // nothing for a prefab that fails to load, so some of these keys can be missing.
        for (int i = 0; i < 20; i++)
        {
            this.AddDamageType("Damage" + i);
        }
        // Only key 0 is filled in each int-keyed pool dictionary, and the handlers below read only
        // key 0.
        this.buffPools[0] = new MonoPool<BuffHudItemBase>(this, this.transform, "prefab/fightui/hud/Buff0.prefab");
        this.buffTriggerPools[0] = new MonoPool<BuffHudItemBase>(this, this.transform, "prefab/fightui/hud/BuffTrigger0.prefab");
        this.triggerEffectPools[0] = new MonoPool<TriggerEffectHudItemBase>(this, this.transform, "prefab/fightui/hud/TriggerEffect0.prefab");
        this.skillItemPool = new MonoPool<UseSkillHudItemBase>(this, this.transform, "prefab/fightui/hud/UseSkillTip.prefab");
    }

    protected virtual void AddDamageType(string path)
    {
        // Instantiates one copy of the damage prefab under this transform, and the pool is built
        // from that copy's component rather than from the path.
        var handle = ResourcesManager.CreateGameObject(string.Format("prefab/fightui/hud/{0}.prefab", path), this.transform, false);
        // When the prefab cannot be created, no pool is registered under this name, and
        // GetDamageItem sends that damage type to the Damage0 pool.
        if (handle == null)
        {
            return;
        }

        // The instance is renamed to its bare type name, for example "Damage3", instead of the
        // default instance name.
        handle.name = path;
        var item = handle.GetComponent<DamageHudItemBase>();
        this.itemPools[path] = new MonoPool<DamageHudItemBase>(this, this.transform, item);
    }

    private void Awake()
    {
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    protected virtual void RemoveListeners()
    {
        FightMessageManager.RemoveListener<FightDamage>(FightEvent.OnDamage, this.OnDamage);

        FightMessageManager.RemoveListener<FightBuffInfo>(FightEvent.OnBuffAdded, this.OnBuffAdded);
        FightMessageManager.RemoveListener<BuffEffectBase>(FightEvent.OnBuffTrigger, this.OnBuffTrigger);
        FightMessageManager.RemoveListener<TriggerEffectBase>(FightEvent.OnTriggerEffectPlay, this.OnTriggerEffectPlay);

        FightMessageManager.RemoveListener<int, int>(FightEvent.OnUseSkillAnim, this.OnUseSkillAnim);
    }

    protected virtual void AddListeners()
    {
        FightMessageManager.AddListener<FightDamage>(FightEvent.OnDamage, this.OnDamage);

        FightMessageManager.AddListener<FightBuffInfo>(FightEvent.OnBuffAdded, this.OnBuffAdded);
        FightMessageManager.AddListener<TriggerEffectBase>(FightEvent.OnTriggerEffectPlay, this.OnTriggerEffectPlay);
        FightMessageManager.AddListener<BuffEffectBase>(FightEvent.OnBuffTrigger, this.OnBuffTrigger);
        FightMessageManager.AddListener<int, int>(FightEvent.OnUseSkillAnim, this.OnUseSkillAnim);
    }

    Dictionary<int, MonoPool<TriggerEffectHudItemBase>> triggerEffectPools = new Dictionary<int, MonoPool<TriggerEffectHudItemBase>>();

    private void OnUseSkillAnim(int fighterData, int obj)
    {
        var item = skillItemPool.GetItem();
        var fighter = FightScene.instance.fighters.GetFighter(fighterData);
        item.SetData(fighter.transform.position, obj);
    }

    private void OnBuffTrigger(BuffEffectBase obj)
    {
        var item1 = this.buffTriggerPools[0].GetItem();
        // Uses the same GetBuffPosition(1) anchor as OnTriggerEffectPlay and OnBuffAdded.
        Vector3 wpos = FightScene.instance.fighters.GetFighter(obj.targetId).GetBuffPosition(1);
        item1.Refresh(wpos, obj.buffEffectStruct.buffId);
    }
    private void OnTriggerEffectPlay(TriggerEffectBase obj)
    {
        var item1 = this.triggerEffectPools[0].GetItem();
        Vector3 wpos = FightScene.instance.fighters.GetFighter(obj.targetId).GetBuffPosition(1);
        item1.Refresh(wpos, obj.triggerEffect.triggerId);
    }

    private void OnBuffAdded(FightBuffInfo obj)
    {
        var item1 = this.buffPools[0].GetItem();
        Vector3 wpos = FightScene.instance.fighters.GetFighter(obj.target).GetBuffPosition(1);
        item1.Refresh(wpos, obj.sid);
    }

    private void OnDamage(FightDamage obj)
    {
        var item = this.GetDamageItem(obj.GetDamageTypeStr());
        // Damage items are activated here before Refresh. The other handlers do not do this.
        item.gameObject.SetActive(true);
        Fighter fighter = FightScene.instance.fighters.GetFighter(obj.targetId);
        item.Refresh(fighter, obj.GetDamageStr());
    }

    /// <summary>
    /// Looks up the pool by the damage's type string. For example, "Damage3" is served from its own
    /// pool, while a string with no registered pool is served from the Damage0 pool.
    /// </summary>
    protected virtual DamageHudItemBase GetDamageItem(string type)
    {
        if (this.itemPools.ContainsKey(type))
        {
            return this.itemPools[type].GetItem();
        }

        return this.itemPools["Damage0"].GetItem();
    }
}
