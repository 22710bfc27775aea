/*
 * Pairs a Lua function with a Lua table and holds no logic.
 */
using UnityEngine;
using LuaInterface;

public class LuaListenerItem {
    
    public LuaFunction luaFunc;
    public LuaTable luaTable;

}
