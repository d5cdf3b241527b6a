/*
 * Shows pooled damage numbers over fake fighters. Awake loads each HUD prefab under this object
 * and builds one pool per type name. OnDamage takes an item from the pool for the damage type and
 * places it at the fighter that was hit.
 */
using System.Collections.Generic;
using UnityEngine;

public class FakeFightHud : MonoBehaviour
{
    private Dictionary<string, MonoPool<DamageHudItemBase>> itemPools = new Dictionary<string, MonoPool<DamageHudItemBase>>();

    private void Awake()
    {
        // The loop runs only for i = 10, so "Damage10" is the one type registered here.
        for (int i = 10; i <= 10; i++)
        {
            AddDamageType("Damage" + i);
        }
    }

    protected virtual void AddDamageType(string path)
    {
        GameObject prefab = ResourcesManager.CreateGameObject("prefab/fightui/hud/" + path + ".prefab", this.transform);
        // A missing prefab leaves that type without a pool.
        if (prefab == null)
        {
            return;
        }

        prefab.gameObject.name = path;
        DamageHudItemBase item = prefab.GetComponent<DamageHudItemBase>();
        itemPools[path] = new MonoPool<DamageHudItemBase>(this, this.transform, item);
    }

    public void OnDamage(FightDamage obj)
    {
        DamageHudItemBase item = GetDamageItem(obj.GetDamageTypeStr());
        item.gameObject.SetActive(true);
        // Target ids pack camp and slot with six per camp, e.g. id 8 is camp 1, slot 2.
        int campId = obj.targetId / 6;
        int index = obj.targetId % 6;
        Vector3 targetPosition = FakeFight.instance.fakeFighters[campId][index].transform.position;
        item.Refresh(targetPosition, obj.GetDamageStr());
    }

    protected virtual DamageHudItemBase GetDamageItem(string type)
    {
        if (itemPools.ContainsKey(type))
        {
            return itemPools[type].GetItem();
        }

        // Unregistered types fall back to the pool keyed "Damage0".
        return itemPools["Damage0"].GetItem();
    }
}
