/*
 * Plays a skill test in three stages, using effects found under the child transforms
 * "UseSkillEffect", "BulletEffect" and "BeAttackEffect". Each stage waits its completion time
 * before the next begins. After the last stage the tool destroys its own GameObject. Play is the
 * entry point, because Init fills the hidden effect fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillTestTool : MonoBehaviour {
    public int attackerId;
    public List<int> beAttackerId;
    [HideInInspector]
    public EffectAnimsRoot useSkillEffect;
    [HideInInspector]
    public EffectAnimsRoot bulletEffect;
    [HideInInspector]
    public EffectAnimsRoot beAttackEffect;

    public virtual void Play(){
        Init();
        StartCoroutine(PlayNow());
    }

    public void Init()
    {
        useSkillEffect = transform.Find("UseSkillEffect").GetComponentInChildren<EffectAnimsRoot>();
        bulletEffect = transform.Find("BulletEffect").GetComponentInChildren<EffectAnimsRoot>();
        beAttackEffect = transform.Find("BeAttackEffect").GetComponentInChildren<EffectAnimsRoot>();
    }

    IEnumerator PlayNow()
    {
        yield return null;
        if (useSkillEffect != null)
        {
            // Single-target stages use only the first id, so beAttackerId must not be empty.
            EffectAnimTargetArg arg = new EffectAnimTargetArg(attackerId, beAttackerId[0]);
            var root = EffectAnimPlayer.Play(useSkillEffect, null, arg);
            yield return new WaitForSeconds(root.GetCompleteTime());
        }

        if (bulletEffect != null)
        {
            EffectAnimTargetArg arg = new EffectAnimTargetArg(attackerId, beAttackerId[0]);
            var root = EffectAnimPlayer.Play(bulletEffect, null, arg);
            yield return new WaitForSeconds(root.GetCompleteTime());
        }

        if (beAttackEffect != null)
        {
            float time = 0;
            // All be-attack effects start in the same frame. Example: completion times 1.2 and 0.8
            // give a wait of 1.2.
            foreach(var id in beAttackerId){
                EffectAnimTargetArg arg = new EffectAnimTargetArg(attackerId, id);
                var root = EffectAnimPlayer.Play(beAttackEffect, null, arg);
                time = Mathf.Max(time, root.GetCompleteTime());
            }
            yield return new WaitForSeconds(time);
        }

        // The tool is single-use: it removes itself once every stage has finished.
        Destroy(gameObject);
    }
}
