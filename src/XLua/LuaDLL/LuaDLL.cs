/*
 * Defines the callback shape that takes a raw Lua state pointer and returns an int.
 */
using System;

namespace XLua.LuaDLL
{
	public delegate int lua_CSFunction(IntPtr L);
}
