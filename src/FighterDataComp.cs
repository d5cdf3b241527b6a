/*
 * Base for per-fighter sub-components, storing the owning FighterData from Init; FighterSkillData
 * adds a skill id list.
 */
using System.Collections.Generic;

public class FighterDataComp
{
    protected FighterData data;
    public virtual void Init(FighterData data)
    {
        this.data = data;
    }
}
public class FighterSkillData : FighterDataComp
{
    public List<int> skills = new List<int>();

    public override void Init(FighterData data)
    {
        base.Init(data);
    }
}
