using XLua;

[Hotfix]
[LuaCallCSharp]
public class EquipFitterViewArg
{
    /// <summary>
    /// 英雄 model
    /// </summary>
    public game.NewHeroModel hero;
    /// <summary>
    /// 位置 （武器1，装饰2，头3，.。。）
    /// </summary>
    public int posId;
    /// <summary>
    /// Holds the hero and the slot number that the equipment fitter works on.
    /// </summary>
    public EquipFitterViewArg( game.NewHeroModel hero , int  posId )
    {
        this.hero = hero;
        this.posId = posId;
    }
}
