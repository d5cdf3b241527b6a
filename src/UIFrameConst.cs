/// <summary>
/// 用于统一UI的创建
/// </summary>
public static class UIFrameConst {


    public static UIWindowContext CreateWindow0(UIViewContext view, string name = "", int layer = 3)
    {
        // Each factory pairs a fixed window prefab and window type with the caller's content view.
        // The layer defaults to 3. The name defaults to an empty string, and the constructor keeps
        // that empty string because it only substitutes the type name for null.
        return  new UIWindowContext(typeof(UIWindow0), "uiframe/UIWindow0.prefab", view, layer,name);
    }

    public static UIWindowContext CreateWindow1(UIViewContext view, string name = "", int layer = 3)
    {
        return new UIWindowContext(typeof(UIWindow1), "uiframe/UIWindow1.prefab", view, layer, name);
    }

    public static UIWindowContext CreateWindow2(UIViewContext view, string name = "", int layer = 3)
    {

        // This is the same pattern with the UIWindow2 prefab. Passing null as the name gives
        // "UIWindow2" as the window name.
        return new UIWindowContext(typeof(UIWindow2), "uiframe/UIWindow2.prefab", view, layer, name);
    }

    public static UIWindowContext CreateWindow3(UIViewContext view, string name = "", int layer = 3)
    {

        return new UIWindowContext(typeof(UIWindow3), "uiframe/UIWindow3.prefab", view, layer, name);

    }
}
