/*
 * Game module that owns the XLua environment. The first InitModule builds a LuaEnv with native
 * libraries, opens the persistent lua asset bundle, installs a loader and requires main. Scripts
 * are looked up first in the bundle, then in Resources. DisposeModule runs the dispose script
 * before tearing down the environment and unloading the bundle, and the static DoString routes
 * calls through the single instance.
 */
using UnityEngine;
using System;
using XLua;

public class LuaManager : GameModuleBase
{
    private static string editorLuaAssetBundleBefore = "Assets/assetbundle/lua";
    private static string luaAssetBundleBefore = editorLuaAssetBundleBefore;

    AssetBundle curLuaBundle = null;

    public override void InitModule(params object[] args)
    {
        // The static is reassigned before the IsInit check, so it points at the latest caller even
        // when initialisation is skipped.
        instance = this;

        if (IsInit)
        {
            return;
        }

        CreateNewEnv();

        curLuaBundle = AssetBundle.LoadFromFile(XPath.assetbundlePersistentDataPath + "/lua");

        // The loader must be in place before main is required, or main and its own requires could
        // not be found.
        luaEnv.AddLoader(LoadLuaFileFormAssetBundle);

        XDebugger.Log("Load from assetbundle");

        luaEnv.DoString("require 'main'");

        IsInit = true;
    }

    private void CreateNewEnv()
    {
        luaEnv = new LuaEnv();
        luaEnv.AddBuildin("pb", XLua.LuaDLL.Lua.LoadLuaProfobuf);
        luaEnv.AddBuildin("rapidjson", XLua.LuaDLL.Lua.LoadRapidJson);
        luaEnv.AddBuildin("lpeg", XLua.LuaDLL.Lua.LoadLpeg);
        luaEnv.AddBuildin("ffi", XLua.LuaDLL.Lua.LoadFFI);
    }

    //加载lua文件
    private byte[] LoadLuaFileFormAssetBundle(ref string path)
    {
        // Dots become folders, so "ui.login" maps to "Assets/assetbundle/lua/ui/login.txt".
        string assetBundlePath = luaAssetBundleBefore + "/" + path.Replace('.', '/') + ".txt";

        TextAsset luaBundleText = curLuaBundle != null ? curLuaBundle.LoadAsset<TextAsset>(assetBundlePath) : null;

        if (luaBundleText != null)
        {
            return luaBundleText.bytes;
        }

        // The fallback keeps the dots and appends ".lua", so "ui.login" requests "ui.login.lua"
        // from Resources.
        var luaText = Resources.Load<TextAsset>(path + ".lua");

        if (luaText != null)
        {
            return luaText.bytes;
        }
        else
        {
            return null;
        }
    }

    //完全销毁Lua管理器
    public override void DisposeModule()
    {
        base.DisposeModule();
        // This runs while the environment is still alive, so it has to come before DisposeNow.
        luaEnv.DoString("require 'dispose'");

        DisposeNow();
    }

    private void DisposeNow()
    {
        luaEnv.Dispose();
        if (curLuaBundle != null)
        {
            // Unload(true) also destroys every asset already loaded from the bundle.
            curLuaBundle.Unload(true);
        }
    }

    //lua管理器实例
    public static LuaManager instance { private set; get; }

    //Lua解析器
    public LuaEnv luaEnv { private set; get; }

    public static object[] DoString(string arg)
    {
        if (instance == null)
        {
            Debug.LogError("LuaManager 为空");
            return null;
        }
        return instance?.luaEnv.DoString(arg);
    }
}
