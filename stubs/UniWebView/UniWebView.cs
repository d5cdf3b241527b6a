// Stand-in for the UniWebView in-app web view plug-in: the helper types the game's xLua
// configuration names. No web view exists here.
public class UniWebViewLogger
{
    public enum Level { }
}

// A message a web page sent to the game.
public struct UniWebViewMessage
{
}

public class UniWebViewNativeListener
{
}
