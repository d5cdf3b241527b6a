// Stand-in for xLua (the Lua bridge): LuaEnv runs real Lua on MoonSharp, a managed Lua
// interpreter from NuGet; `require` asks the loaders given to AddLoader. Native modules named to
// AddBuildin (pb, rapidjson, lpeg, ffi) cannot run here and load as empty tables.
using System;
using System.Collections.Generic;
using System.Text;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Loaders;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        readonly MoonSharp.Interpreter.Script script;
        readonly Loader loader = new Loader();

        public LuaEnv()
        {
            script = new MoonSharp.Interpreter.Script(CoreModules.Preset_Complete);
            script.Options.ScriptLoader = loader;
        }

        public void AddLoader(CustomLoader customLoader)
        {
            loader.loaders.Add(customLoader);
        }

        public void AddBuildin(string name, LuaDLL.lua_CSFunction initer)
        {
            loader.buildins.Add(name);
        }

        public object[] DoString(string chunk)
        {
            DynValue result = script.DoString(chunk, null, "chunk");
            return ToObjects(result);
        }

        static object[] ToObjects(DynValue result)
        {
            DynValue[] values = result.Type == DataType.Tuple ? result.Tuple : new[] { result };
            List<object> list = new List<object>();
            foreach (DynValue v in values)
            {
                if (v.Type == DataType.Void) continue;
                list.Add(v.Type == DataType.Table ? new LuaTable(v.Table) : v.ToObject());
            }
            return list.ToArray();
        }

        public void Dispose()
        {
            loader.loaders.Clear();
        }

        // Module names are passed to the custom loaders as given ("a.b" stays "a.b"), as xLua does.
        class Loader : ScriptLoaderBase
        {
            internal readonly List<CustomLoader> loaders = new List<CustomLoader>();
            internal readonly HashSet<string> buildins = new HashSet<string>();
            readonly Dictionary<string, string> found = new Dictionary<string, string>();

            internal static string Text(byte[] bytes)
            {
                string s = Encoding.UTF8.GetString(bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }

            public override string ResolveModuleName(string modname, Table globalContext)
            {
                if (buildins.Contains(modname))
                {
                    found[modname] = "return {}";
                    return modname;
                }
                foreach (CustomLoader custom in loaders)
                {
                    string path = modname;
                    byte[] bytes = custom(ref path);
                    if (bytes != null)
                    {
                        found[modname] = Text(bytes);
                        return modname;
                    }
                }
                return null;
            }

            public override bool ScriptFileExists(string name)
            {
                return found.ContainsKey(name);
            }

            public override object LoadFile(string file, Table globalContext)
            {
                string code;
                if (!found.TryGetValue(file, out code))
                    throw new ScriptRuntimeException("module '" + file + "' not found");
                found.Remove(file);
                return code;
            }
        }
    }

    public class LuaTable
    {
        internal readonly Table table;

        internal LuaTable(Table table)
        {
            this.table = table;
        }
    }
}

namespace XLua.LuaDLL
{
    // The native Lua modules the game links (lua-protobuf, rapidjson, lpeg, LuaJIT ffi). Their
    // openers need a native lua_State; none exists under the managed interpreter, so they push
    // nothing.
    public static class Lua
    {
        public static int LoadLuaProfobuf(IntPtr L) { return 0; }
        public static int LoadRapidJson(IntPtr L) { return 0; }
        public static int LoadLpeg(IntPtr L) { return 0; }
        public static int LoadFFI(IntPtr L) { return 0; }
    }
}
