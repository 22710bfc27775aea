/// <summary>
/// Exposes a C# List&lt;Vector2&gt; to Lua scripts. Register builds a Lua class table whose entries
/// point at the static handlers below. Each handler receives the raw Lua state, reads its arguments
/// from the Lua stack with the list itself in slot 1, calls the matching List&lt;Vector2&gt; member
/// and pushes any result back. The int a handler returns is the number of values it left on the
/// stack for Lua. Members with several C# overloads pick one by argument count and a stack type
/// test, trying the branches in the order written. Each handler catches C# exceptions and passes
/// them to toluaL_exception rather than letting them escape into the native caller.
/// </summary>
public class System_Collections_Generic_List_UnityEngine_Vector2Wrap
{
	public System_Collections_Generic_List_UnityEngine_Vector2Wrap()
	{
	}
	/// <summary>
	/// Fills in the Lua class for List&lt;Vector2&gt;, so it has to run before Lua code touches
	/// such a list. All registrations sit between BeginClass and EndClass, and every name maps a
	/// Lua-visible key to one of the handlers in this class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class with object as its base type and "List_UnityEngine_Vector2" as the name
		// Lua sees. The RegFunction and RegVar calls that follow attach to this class until
		// EndClass.
		L.BeginClass(typeof(System.Collections.Generic.List<UnityEngine.Vector2>), typeof(object), "List_UnityEngine_Vector2");
		L.RegFunction("Add", Add);
		L.RegFunction("AddRange", AddRange);
		L.RegFunction("AsReadOnly", AsReadOnly);
		L.RegFunction("BinarySearch", BinarySearch);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Contains", Contains);
		L.RegFunction("CopyTo", CopyTo);
		L.RegFunction("Exists", Exists);
		L.RegFunction("Find", Find);
		L.RegFunction("FindAll", FindAll);
		L.RegFunction("FindIndex", FindIndex);
		L.RegFunction("FindLast", FindLast);
		L.RegFunction("FindLastIndex", FindLastIndex);
		L.RegFunction("ForEach", ForEach);
		L.RegFunction("GetEnumerator", GetEnumerator);
		L.RegFunction("GetRange", GetRange);
		L.RegFunction("IndexOf", IndexOf);
		L.RegFunction("Insert", Insert);
		L.RegFunction("InsertRange", InsertRange);
		L.RegFunction("LastIndexOf", LastIndexOf);
		L.RegFunction("Remove", Remove);
		L.RegFunction("RemoveAll", RemoveAll);
		L.RegFunction("RemoveAt", RemoveAt);
		L.RegFunction("RemoveRange", RemoveRange);
		L.RegFunction("Reverse", Reverse);
		L.RegFunction("Sort", Sort);
		L.RegFunction("ToArray", ToArray);
		L.RegFunction("TrimExcess", TrimExcess);
		L.RegFunction("TrueForAll", TrueForAll);
		// The same get_Item and set_Item handlers are registered under two names each, so both
		// keys reach identical code.
		L.RegFunction(".geti", get_Item);
		L.RegFunction("get_Item", get_Item);
		L.RegFunction(".seti", set_Item);
		L.RegFunction("set_Item", set_Item);
		// Lua constructs lists through "New"; the handler picks among the three List constructors
		// by its arguments.
		L.RegFunction("New", _CreateSystem_Collections_Generic_List_UnityEngine_Vector2);
		// "this" has a getter (_this) and no setter. The getter hands back the list bound to
		// _get_this and _set_this instead of a plain value.
		L.RegVar("this", _this, null);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Capacity gets both a getter and a setter, while Count below gets only a getter, so Count
		// cannot be assigned from Lua.
		L.RegVar("Capacity", get_Capacity, set_Capacity);
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}
	/// <summary>
	/// Handler for Lua New. With no arguments it makes an empty list. With one int, for example
	/// New(16), it preallocates room for 16 elements while Count stays 0. With one
	/// IEnumerable&lt;Vector2&gt;, it copies that sequence's elements into a new list. The new list
	/// is pushed as a single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_List_UnityEngine_Vector2(System.IntPtr L)
	{
		int result;
		try
		{
			// On entry the stack holds only this call's arguments, so its height is the argument
			// count used to choose a constructor.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				System.Collections.Generic.List<UnityEngine.Vector2> o = new System.Collections.Generic.List<UnityEngine.Vector2>();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
				return result;
			}
			// The int test runs before the IEnumerable test, so a numeric argument always means a
			// capacity, never a collection.
			if (num == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(int)
			}))
			{
				// The Lua number is cast to int, which truncates toward zero: New(3.7) gets
				// capacity 3. A negative capacity makes the List constructor throw, and the catch
				// below reports it.
				int capacity = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.List<UnityEngine.Vector2> o = new System.Collections.Generic.List<UnityEngine.Vector2>(capacity);
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
				return result;
			}
			if (num == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.IEnumerable<UnityEngine.Vector2>)
			}))
			{
				// The argument must be a C# object implementing IEnumerable<Vector2>. The new list
				// copies its elements, so later changes to the source do not reach it.
				System.Collections.Generic.IEnumerable<UnityEngine.Vector2> collection = (System.Collections.Generic.IEnumerable<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.IEnumerable<UnityEngine.Vector2>));
				System.Collections.Generic.List<UnityEngine.Vector2> o = new System.Collections.Generic.List<UnityEngine.Vector2>(collection);
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
				return result;
			}
			// Reached only when no branch matched, for example two arguments or a single string.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<UnityEngine.Vector2>.New");
		}
		catch (System.Exception e)
		{
			// Any C# exception, such as a negative capacity, is turned into a Lua error here and
			// its return value becomes the handler's result.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Getter bound through _this. It reads the element at a 0-based index exactly as get_Item
	/// does; the Lua index is passed through with no shift, so 0 is the first element. An index
	/// outside 0..Count-1 makes the List indexer throw, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _get_this(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			// luaL_checknumber raises a Lua error when slot 2 is not a number, so a missing index
			// fails before the list is touched.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 obj = list[index];
			// Vector2 is a struct, so Lua gets a copy. Changing that copy leaves the stored
			// element unchanged until it is written back through the setter.
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Setter bound through _this. It expects the list, a 0-based index and a Vector2, and replaces
	/// the element in place. The index must already exist (below Count); this cannot append.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _set_this(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The new value comes from slot 3, after the list in slot 1 and the index in slot 2.
			UnityEngine.Vector2 vector = LuaInterface.ToLua.ToVector2(L, 3);
			list[index] = vector;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Getter for the "this" entry. It pushes the list together with the element accessors so Lua
	/// can index it, and returns one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _this(System.IntPtr L)
	{
		int result;
		try
		{
			// Copies the list from slot 1 to the top of the stack, where tolua_bindthis picks it
			// up together with the getter and setter.
			LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			LuaInterface.LuaDLL.tolua_bindthis(L, _get_this, _set_this);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Appends one Vector2 to the end of the list. It needs exactly two arguments, the list and the
	/// item, and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Add(System.IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount enforces the exact argument count, so a call with the item missing
			// fails here instead of adding a zero vector.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
			list.Add(item);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Appends every element of a C# IEnumerable&lt;Vector2&gt; to the end of the list, keeping
	/// their order. It pushes no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddRange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			// Slot 2 must be a C# object implementing IEnumerable<Vector2>; CheckObject is asked
			// for that type.
			System.Collections.Generic.IEnumerable<UnityEngine.Vector2> collection = (System.Collections.Generic.IEnumerable<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IEnumerable<UnityEngine.Vector2>));
			list.AddRange(collection);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Returns a ReadOnlyCollection that wraps this list rather than copying it. Later Add or
	/// Remove calls on the list show through the wrapper, but Lua cannot change the list through
	/// it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AsReadOnly(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Collections.ObjectModel.ReadOnlyCollection<UnityEngine.Vector2> o = list.AsReadOnly();
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Binary search over a list already sorted by the same ordering. It is dispatched on 2, 3 or 5
	/// arguments: item; item and comparer; index, count, item and comparer. A result of 0 or more
	/// is the found index. A negative result n is the bitwise complement of the insertion point: -3
	/// means the item belongs at index 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int BinarySearch(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Once a CheckTypes test has matched, the arguments are read with ToObject and
			// lua_tonumber instead of the checking readers.
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int n = list.BinarySearch(item);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2),
				typeof(System.Collections.Generic.IComparer<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				System.Collections.Generic.IComparer<UnityEngine.Vector2> comparer = (System.Collections.Generic.IComparer<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 3);
				int n = list.BinarySearch(item, comparer);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			// The 5-argument form searches only count elements starting at index. For example,
			// index 2 with count 3 searches positions 2 through 4.
			if (num == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(int),
				typeof(UnityEngine.Vector2),
				typeof(System.Collections.Generic.IComparer<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 4);
				System.Collections.Generic.IComparer<UnityEngine.Vector2> comparer = (System.Collections.Generic.IComparer<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 5);
				int n = list.BinarySearch(index, count, item, comparer);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			// Reached when the argument count is 1, 4 or more than 5, or when the types fit no
			// branch.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.BinarySearch");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Removes all elements, so Count drops to 0. List.Clear leaves Capacity as it was; call
	/// TrimExcess afterwards to release the storage.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			list.Clear();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes true when any element equals the given Vector2 and false otherwise. An empty list
	/// always gives false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Contains(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
			bool b = list.Contains(item);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Copies list elements into an existing Vector2 array, dispatched on 2, 3 or 5 arguments. The
	/// target array must be large enough from its start offset; otherwise List.CopyTo throws, and
	/// the catch reports it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyTo(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2[])
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				// The array is read with CheckObjectArray<Vector2>, so slot 2 must be something
				// that helper accepts as a Vector2 array.
				UnityEngine.Vector2[] array = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				list.CopyTo(array);
				result = 0;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2[]),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2[] array = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				// arrayIndex is where writing starts in the target. A list of 3 copied with offset
				// 2 needs an array of at least 5 elements.
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				list.CopyTo(array, index);
				result = 0;
				return result;
			}
			// In the 5-argument form the list's start index comes before the array. For example,
			// CopyTo(1, arr, 0, 2) copies list elements 1 and 2 into arr[0] and arr[1].
			if (num == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(UnityEngine.Vector2[]),
				typeof(int),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				UnityEngine.Vector2[] array = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 3);
				int arrayIndex = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				list.CopyTo(index, array, arrayIndex, count);
				result = 0;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.CopyTo");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes true as soon as one element satisfies the predicate; an empty list gives false. Slot
	/// 2 may be a Lua function or an existing C# Predicate&lt;Vector2&gt;.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Exists(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Predicate<UnityEngine.Vector2> match;
			// The Lua type of slot 2 decides the path. A Lua function is wrapped into a Predicate
			// by DelegateFactory; anything else must already be a C# Predicate<Vector2>, which
			// CheckObject fetches.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
			}
			bool b = list.Exists(match);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes the first element that satisfies the predicate. When nothing matches, List.Find
	/// returns default(Vector2), the zero vector, so Lua cannot tell "not found" from a stored
	/// (0,0); use FindIndex when that matters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Find(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Predicate<UnityEngine.Vector2> match;
			// The predicate is chosen as in Exists: a Lua function is wrapped, and any other value
			// must be a C# Predicate<Vector2>.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
			}
			UnityEngine.Vector2 obj = list.Find(match);
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Collects every matching element, in list order, into a new List&lt;Vector2&gt; and pushes
	/// it. The original list is not changed, and no match gives an empty list rather than nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindAll(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Predicate<UnityEngine.Vector2> match;
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
			}
			System.Collections.Generic.List<UnityEngine.Vector2> ret = list.FindAll(match);
			LuaInterface.ToLua.PushObject(L, ret);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes the 0-based index of the first element satisfying the predicate, or -1 when none
	/// does. It is dispatched on 2, 3 or 4 arguments: predicate; start index and predicate; start
	/// index, count and predicate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindIndex(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(System.Predicate<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				System.Predicate<UnityEngine.Vector2> match;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					// In these overload branches a non-function predicate is fetched with
					// ToObject, after the CheckTypes test above has matched.
					match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
				}
				int n = list.FindIndex(match);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(System.Predicate<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int startIndex = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Predicate<UnityEngine.Vector2> match;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
				}
				// Searches from startIndex to the end. With Count 5 and startIndex 3, only
				// positions 3 and 4 are tested.
				int n = list.FindIndex(startIndex, match);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(int),
				typeof(System.Predicate<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int startIndex = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Predicate<UnityEngine.Vector2> match;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 4);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
					match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
				}
				// Tests count elements starting at startIndex. For example, startIndex 2 with
				// count 3 tests positions 2, 3 and 4, and a range past the end makes List throw.
				int n = list.FindIndex(startIndex, count, match);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.FindIndex");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes the last element satisfying the predicate. As with Find, no match yields the zero
	/// vector rather than nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLast(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Predicate<UnityEngine.Vector2> match;
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
			}
			UnityEngine.Vector2 obj = list.FindLast(match);
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes the index of the last matching element, or -1 when none matches. Searching runs
	/// backwards, with the same 2, 3 or 4 argument shapes as FindIndex.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLastIndex(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(System.Predicate<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				System.Predicate<UnityEngine.Vector2> match;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
				}
				int n = list.FindLastIndex(match);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(System.Predicate<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int startIndex = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Predicate<UnityEngine.Vector2> match;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 3);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
				}
				// startIndex is where the backward scan begins. With startIndex 2, positions 2, 1
				// and 0 are tested, in that order.
				int n = list.FindLastIndex(startIndex, match);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(int),
				typeof(System.Predicate<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int startIndex = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Predicate<UnityEngine.Vector2> match;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 4);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
					match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
				}
				// Tests count elements going backwards from startIndex. For example, startIndex 4
				// with count 3 tests positions 4, 3 and 2.
				int n = list.FindLastIndex(startIndex, count, match);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.FindLastIndex");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Calls the action once for each element, in index order, and pushes nothing. A Lua function
	/// in slot 2 is wrapped into an Action&lt;Vector2&gt;; any other value must already be a C#
	/// Action&lt;Vector2&gt;.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ForEach(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Action<UnityEngine.Vector2> action;
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				action = (System.Action<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				action = (DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.Vector2>), func) as System.Action<UnityEngine.Vector2>);
			}
			list.ForEach(action);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Gives Lua an enumerator over the list, typed as the non-generic IEnumerator.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEnumerator(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Collections.Generic.List<UnityEngine.Vector2>.Enumerator enumerator = list.GetEnumerator();
			// List<Vector2>.Enumerator is a struct, so the cast boxes it. Lua holds the boxed
			// copy, and each MoveNext or Current on that object acts on the one shared state.
			LuaInterface.ToLua.Push(L, (System.Collections.IEnumerator)enumerator);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes a new list holding count elements starting at index. For example, GetRange(1, 2) on
	/// [a,b,c,d] gives [b,c]. Because Vector2 is a value type, the new list's elements are
	/// independent copies.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			// Both index and count are checked as numbers and truncated to int. A range reaching
			// past Count makes GetRange throw, and the catch reports it.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int count = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> o = list.GetRange(index, count);
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes the 0-based index of the first element equal to the item, or -1. It is dispatched on
	/// 2, 3 or 4 arguments: item; item and start index; item, start index and count.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IndexOf(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int n = list.IndexOf(item);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// Searches from index to the end of the list, so IndexOf(v, 2) skips positions 0
				// and 1.
				int n = list.IndexOf(item, index);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2),
				typeof(int),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				// Searches count elements from index. For example, IndexOf(v, 2, 3) looks at
				// positions 2, 3 and 4 only.
				int n = list.IndexOf(item, index, count);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.IndexOf");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Inserts the item at a 0-based index and shifts later elements up one place. The index may
	/// equal Count, which appends; for example, Insert(3, v) on a 3-element list adds at the end.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Insert(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			// The index is slot 2 and the item is slot 3, the reverse of the order Add uses for
			// its single argument.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 3);
			list.Insert(index, item);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Inserts every element of a C# IEnumerable&lt;Vector2&gt; at index, keeping their order and
	/// shifting the old elements after them. An index above Count makes List throw.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InsertRange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.IEnumerable<UnityEngine.Vector2> collection = (System.Collections.Generic.IEnumerable<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.IEnumerable<UnityEngine.Vector2>));
			list.InsertRange(index, collection);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes the index of the last element equal to the item, or -1. It is dispatched on 2, 3 or 4
	/// arguments, and the optional numbers bound a backward search.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LastIndexOf(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int n = list.LastIndexOf(item);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// Searches backwards from index down to 0. On a list of 6, LastIndexOf(v, 3)
				// checks positions 3, 2, 1 and 0.
				int n = list.LastIndexOf(item, index);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			if (num == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(UnityEngine.Vector2),
				typeof(int),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				// Searches count elements going backwards from index. For example, LastIndexOf(v,
				// 5, 2) checks positions 5 and 4 only.
				int n = list.LastIndexOf(item, index, count);
				LuaInterface.LuaDLL.lua_pushinteger(L, n);
				result = 1;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.LastIndexOf");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Removes only the first element equal to the item. It pushes true when one was removed and
	/// false when none matched, in which case the list is unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Remove(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			UnityEngine.Vector2 item = LuaInterface.ToLua.ToVector2(L, 2);
			bool b = list.Remove(item);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Removes every element satisfying the predicate and pushes how many were removed; 0 means the
	/// list is unchanged. The predicate is a wrapped Lua function or an existing C#
	/// Predicate&lt;Vector2&gt;.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAll(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Predicate<UnityEngine.Vector2> match;
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
			}
			int n = list.RemoveAll(match);
			LuaInterface.LuaDLL.lua_pushinteger(L, n);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Removes the element at a 0-based index and shifts later elements down one place. An index
	/// outside 0..Count-1 throws, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAt(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			list.RemoveAt(index);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Removes count elements starting at index. For example, RemoveRange(1, 2) on [a,b,c,d] leaves
	/// [a,d]. A count of 0 removes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveRange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int count = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			list.RemoveRange(index, count);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Reverses element order in place, either the whole list (one argument) or a sub-range (three
	/// arguments). It pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Reverse(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				list.Reverse();
				result = 0;
				return result;
			}
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(int)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// Only the range index..index+count-1 is reversed. For example, Reverse(1, 2) on
				// [a,b,c,d] gives [a,c,b,d].
				list.Reverse(index, count);
				result = 0;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.Reverse");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Sorts the list in place, dispatched on 1, 2 or 4 arguments. The second argument may be a
	/// Comparison&lt;Vector2&gt; or an IComparer&lt;Vector2&gt;, and the 4-argument form sorts only
	/// count elements from index with a comparer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Sort(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				list.Sort();
				result = 0;
				return result;
			}
			// The Comparison branch is tested before the IComparer branch, so a value that passes
			// both type tests is used as a Comparison.
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(System.Comparison<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				System.Comparison<UnityEngine.Vector2> comparison;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					comparison = (System.Comparison<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					// A Lua function becomes a Comparison delegate. It must return a negative,
					// zero or positive number for "less", "equal" or "greater".
					comparison = (DelegateFactory.CreateDelegate(typeof(System.Comparison<UnityEngine.Vector2>), func) as System.Comparison<UnityEngine.Vector2>);
				}
				list.Sort(comparison);
				result = 0;
				return result;
			}
			if (num == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(System.Collections.Generic.IComparer<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				System.Collections.Generic.IComparer<UnityEngine.Vector2> comparer = (System.Collections.Generic.IComparer<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 2);
				list.Sort(comparer);
				result = 0;
				return result;
			}
			if (num == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, new System.Type[]
			{
				typeof(System.Collections.Generic.List<UnityEngine.Vector2>),
				typeof(int),
				typeof(int),
				typeof(System.Collections.Generic.IComparer<UnityEngine.Vector2>)
			}))
			{
				System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 1);
				int index = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int count = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Collections.Generic.IComparer<UnityEngine.Vector2> comparer = (System.Collections.Generic.IComparer<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 4);
				// Sorts only positions index through index+count-1. For example, Sort(2, 3, cmp)
				// reorders positions 2, 3 and 4 and leaves the others in place.
				list.Sort(index, count, comparer);
				result = 0;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Collections.Generic.List<UnityEngine.Vector2>.Sort");
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Copies the elements into a new Vector2[] of length Count and pushes it. Later changes to the
	/// list do not reach the array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ToArray(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			UnityEngine.Vector2[] array = list.ToArray();
			// The cast to System.Array picks the Push overload for arrays rather than the generic
			// object path.
			LuaInterface.ToLua.Push(L, (System.Array)array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Asks List to shrink its storage toward Count. List leaves Capacity unchanged when the list
	/// is already nearly full, so Capacity need not equal Count afterwards.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TrimExcess(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			list.TrimExcess();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Pushes true when every element satisfies the predicate. An empty list gives true, since
	/// there is no element to fail it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int TrueForAll(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			System.Predicate<UnityEngine.Vector2> match;
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Predicate<UnityEngine.Vector2>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				match = (DelegateFactory.CreateDelegate(typeof(System.Predicate<UnityEngine.Vector2>), func) as System.Predicate<UnityEngine.Vector2>);
			}
			bool b = list.TrueForAll(match);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Reads the element at a 0-based index, registered under both "get_Item" and ".geti". As with
	/// every getter here, Lua receives a copy of the Vector2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Item(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			// The index is not shifted from Lua's 1-based convention, so get_Item(list, 1) returns
			// the second element.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 obj = list[index];
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Replaces the element at an existing 0-based index, registered under both "set_Item" and
	/// ".seti". An index equal to Count throws instead of appending; use Add to grow the list.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Item(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 vector = LuaInterface.ToLua.ToVector2(L, 3);
			list[index] = vector;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Getter for Capacity. Unlike the methods above, it reads slot 1 with ToObject and a plain
	/// cast, without CheckObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Capacity(System.IntPtr L)
	{
		// obj is declared before the try so the catch can tell whether slot 1 held nothing.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)obj;
			int capacity = list.Capacity;
			LuaInterface.LuaDLL.lua_pushinteger(L, capacity);
			result = 1;
		}
		catch (System.Exception e)
		{
			// A null list makes list.Capacity throw, and the error says "attempt to index Capacity
			// on a nil value". A wrong object type fails at the cast instead, and that exception's
			// own message is passed on.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Capacity on a nil value" : e.Message);
		}
		return result;
	}
	/// <summary>
	/// Getter for Count. It reads and reports a nil receiver the same way get_Capacity does, and it
	/// has no setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Count(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Slot 1 is the list the property is read on; nothing else on the stack is used.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)obj;
			int count = list.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, count);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Count on a nil value" : e.Message);
		}
		return result;
	}
	/// <summary>
	/// Setter for Capacity, with the new value in slot 2. List rejects a capacity below Count with
	/// an exception: with Count 5, setting 3 fails, while 8 reserves room for three more elements.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Capacity(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector2> list = (System.Collections.Generic.List<UnityEngine.Vector2>)obj;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The value is
			// truncated to int, so 7.9 becomes 7.
			int capacity = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			list.Capacity = capacity;
			result = 0;
		}
		catch (System.Exception e)
		{
			// As in the getter, a nil receiver is reported as "attempt to index Capacity on a nil
			// value", and any other failure, such as a capacity below Count, passes on its
			// exception message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Capacity on a nil value" : e.Message);
		}
		return result;
	}
}
