// Stand-in for xLua (the Lua bridge): the marker attributes its code generator reads. Nothing reads
// them at run time here.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All)]
    public class HotfixAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class HotfixAllowAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class HotfixMethodAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class LuaCallCSharpAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class ReflectionUseAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class DoNotGenAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class BlackListAttribute : Attribute { }
}
