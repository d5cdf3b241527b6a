/*
 * Builds the FairyGUI root container, shares it with the game session and starts the MVC framework
 * on it. After all modules finish initialising, it adds the common UI package. The container is
 * initialised before Mvc.Init wraps it in a view handler, and RegisterMvc runs before
 * Context.Startup.
 */
using com.fentavan.mvc;
using Script.core.u3d;

public class MvcManager : GameModuleBase
{
    protected game.fairy.FairyRootContainer mvcRootContainer;
    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        mvcRootContainer = new game.fairy.FairyRootContainer(FairyGUI.GRoot.inst);
        game.Session.GetInstance().mvcRootContainer = mvcRootContainer;
        mvcRootContainer.InitContainer();
        Mvc.Init(new game.fairy.FairyViewHandler(mvcRootContainer), new game.FairyViewLoader(), typeof(game.DB), typeof(game.module.Modules));
        new game.RegisterMvc();
        Context.Startup();
        // Schedules FairyILRObject.Check on the UnityTick timer loop, with 10000 as the interval
        // argument.
        Script.core.u3d.tick.UnityTick.timer.DoLoop(10000, FairyILRObject.Check,0);
    }

    public override void OnAllModuleInitFinish()
    {
        base.OnAllModuleInitFinish();
        AssetBundleUtil.AddUIPackage("ui/Common");
    }
}
