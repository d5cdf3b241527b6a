using System.Collections.Generic;
using game.proto;

/// <summary>
/// A skill trigger sent by the server (TriggerEffectStruct) played on a fighter; playing it
/// broadcasts OnTriggerEffectPlay, which the hud shows as the trigger's label.
/// </summary>
public class TriggerEffectBase
{
    #region static
    public static FightAnimPlayResult PlayAll(List<TriggerEffectStruct> list, int targetId)
    {
        // Same timing as BuffEffectBase.PlayAll: near zero for an empty list, half a second otherwise.
        FightAnimPlayResult result = new FightAnimPlayResult(0.001f);

        if (list == null || list.Count == 0)
            return result;

        for (int i = 0; i < list.Count; i++)
        {
            Create(list[i], targetId).Play();
        }

        result.useTime = 0.5f;
        return result;
    }

    public static TriggerEffectBase Create(TriggerEffectStruct effect, int targetId)
    {
        TriggerEffectBase result = new TriggerEffectBase();
        result.triggerEffect = effect;
        result.targetId = targetId;
        return result;
    }
    #endregion

    public TriggerEffectStruct triggerEffect { protected set; get; }
    public int targetId { protected set; get; }

    public virtual void Play()
    {
        FightMessageManager.Broadcast(FightEvent.OnTriggerEffectPlay, this);
    }
}
