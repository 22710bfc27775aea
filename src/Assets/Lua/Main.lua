-- The game's Lua entry: LuaClient runs Main once the state is set up.
function Main()
	print("[Main.lua] Main: Lua started")
end
