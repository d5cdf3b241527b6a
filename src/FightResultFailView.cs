using com.fentavan.mvc;
using com.fentavan.mvc.bean;
using game;
using XLua;

/// <summary>
/// Entry for showing a lost fight. UIConst names it as the content of FightResultFailWindow; the
/// result itself is shown by the FairyGUI lose popup whose name the caller passes (LosePopupView,
/// JourneyLosePopupView), which reads the Arg.
/// </summary>
[Hotfix]
public class FightResultFailView : UIViewBase
{
    public class Arg : LosePopupView.Arg
    {
    }

    public static ViewBean Open(string name, Arg arg)
    {
        Mvc.Open(name, arg);
        return Mvc.Get(name);
    }

    public static void Close(string name)
    {
        if (Mvc.IsOpen(name))
        {
            Mvc.Close(name, false);
        }
    }
}
