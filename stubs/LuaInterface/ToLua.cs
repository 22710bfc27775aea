// Stand-in for ToLua's ToLua/TypeChecker/LuaOut: moving values between the Lua stack and C# as the generated wraps
// expect (nil/numbers/strings/booleans native; Vector2/3/4, Quaternion, Color, Color32, Rect as tables with named
// fields; LuaFunction/LuaTable as the Lua values they reference; enums and every other object as userdata).
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public class LuaOut<T> { }

    public static class ToLua
    {
        static Lua Lua(IntPtr L) { return LuaDLL.Lua(L); }

        // ---- Lua -> C# ----

        public static object ToObject(IntPtr L, int index)
        {
            Lua l = Lua(L);
            switch (l.Type(index))
            {
                case LuaType.Number: return l.ToNumber(index);
                case LuaType.String: return l.ToString(index, false);
                case LuaType.Boolean: return l.ToBoolean(index);
                case LuaType.UserData: return LuaState.Get(L).UserDataObject(l, index);
                case LuaType.Function: return ToLuaFunction(L, index);
                case LuaType.Table:
                    string tag = ValueTag(l, index);
                    return tag != null ? ToValue(L, index, tag) : ToLuaTable(L, index);
                default: return null;
            }
        }

        public static object ToVarObject(IntPtr L, int index) { return ToObject(L, index); }

        internal static string ValueTag(Lua l, int index)
        {
            if (!l.GetMetaTable(index)) return null;
            LuaState s = LuaState.Get(l.Handle);
            foreach (var kv in s.valueMetaRefs)
            {
                s.PushRef(l, kv.Value);
                bool same = l.RawEqual(-1, -2);
                l.Pop(1);
                if (same) { l.Pop(1); return kv.Key; }
            }
            l.Pop(1);
            return null;
        }

        internal static object ToValue(IntPtr L, int index, string tag)
        {
            switch (tag)
            {
                case "Vector2": return ToVector2(L, index);
                case "Vector3": return ToVector3(L, index);
                case "Vector4": return new Vector4(Field(L, index, "x"), Field(L, index, "y"), Field(L, index, "z"), Field(L, index, "w"));
                case "Quaternion": return new Quaternion(Field(L, index, "x"), Field(L, index, "y"), Field(L, index, "z"), Field(L, index, "w"));
                case "Color": return ToColor(L, index);
                case "Color32": return (Color32)ToColor(L, index);
                default: return ToRect(L, index);
            }
        }

        static float Field(IntPtr L, int index, string name, float missing = 0)
        {
            Lua l = Lua(L);
            if (l.Type(index) != LuaType.Table) return missing;
            index = l.AbsIndex(index);
            l.PushString(name);
            l.RawGet(index);
            float v = l.Type(-1) == LuaType.Number ? (float)l.ToNumber(-1) : missing;
            l.Pop(1);
            return v;
        }

        public static Vector2 ToVector2(IntPtr L, int index)
        {
            object o = UserDataValue(L, index);
            if (o is Vector2) return (Vector2)o;
            return new Vector2(Field(L, index, "x"), Field(L, index, "y"));
        }

        public static Vector3 ToVector3(IntPtr L, int index)
        {
            object o = UserDataValue(L, index);
            if (o is Vector3) return (Vector3)o;
            return new Vector3(Field(L, index, "x"), Field(L, index, "y"), Field(L, index, "z"));
        }

        public static Color ToColor(IntPtr L, int index)
        {
            object o = UserDataValue(L, index);
            if (o is Color) return (Color)o;
            Color c = new Color(Field(L, index, "r"), Field(L, index, "g"), Field(L, index, "b"), Field(L, index, "a", 1));
            return ValueTag(Lua(L), index) == "Color32" ? new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f) : c;
        }

        static Rect ToRect(IntPtr L, int index)
        {
            return new Rect(Field(L, index, "x"), Field(L, index, "y"), Field(L, index, "width"), Field(L, index, "height"));
        }

        static object UserDataValue(IntPtr L, int index)
        {
            return Lua(L).Type(index) == LuaType.UserData ? ToObject(L, index) : null;
        }

        public static string ToString(IntPtr L, int index)
        {
            Lua l = Lua(L);
            LuaType t = l.Type(index);
            if (t == LuaType.String || t == LuaType.Number) return l.ToString(index, false);
            if (t == LuaType.UserData) { object o = ToObject(L, index); return o == null ? null : o.ToString(); }
            return null;
        }

        public static string CheckString(IntPtr L, int index)
        {
            Lua l = Lua(L);
            LuaType t = l.Type(index);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.String || t == LuaType.Number) return l.ToString(index, false);
            throw new LuaException(string.Format("bad argument #{0} (string expected, got {1})", index, l.TypeName(index)));
        }

        public static string[] CheckStringArray(IntPtr L, int index) { return CheckObjectArray<string>(L, index); }

        public static byte[] CheckByteBuffer(IntPtr L, int index)
        {
            Lua l = Lua(L);
            LuaType t = l.Type(index);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.String) return l.ToBuffer(index, false);
            object o = ToObject(L, index);
            if (o is byte[]) return (byte[])o;
            throw new LuaException(string.Format("bad argument #{0} (byte[] expected, got {1})", index, l.TypeName(index)));
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int index)
        {
            Lua l = Lua(L);
            if (l.Type(index) != LuaType.Function) return null;
            l.PushCopy(index);
            return new LuaFunction(LuaState.Get(L), l.Ref(LuaRegistry.Index));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int index)
        {
            LuaType t = Lua(L).Type(index);
            if (t != LuaType.Function && t != LuaType.Nil && t != LuaType.None)
                throw new LuaException(string.Format("bad argument #{0} (function expected, got {1})", index, Lua(L).TypeName(index)));
            return ToLuaFunction(L, index);
        }

        public static LuaTable ToLuaTable(IntPtr L, int index)
        {
            Lua l = Lua(L);
            if (l.Type(index) != LuaType.Table) return null;
            l.PushCopy(index);
            return new LuaTable(LuaState.Get(L), l.Ref(LuaRegistry.Index));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int index)
        {
            LuaType t = Lua(L).Type(index);
            if (t != LuaType.Table && t != LuaType.Nil && t != LuaType.None)
                throw new LuaException(string.Format("bad argument #{0} (table expected, got {1})", index, Lua(L).TypeName(index)));
            return ToLuaTable(L, index);
        }

        // The value at index as an instance of t (nil gives null); a value of another type raises an argument error.
        public static object CheckObject(IntPtr L, int index, Type t)
        {
            Lua l = Lua(L);
            LuaType lt = l.Type(index);
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                if (t.IsValueType && Nullable.GetUnderlyingType(t) == null) throw ArgError(L, index, t);
                return null;
            }
            if (t == typeof(Vector2)) return ToVector2(L, index);
            if (t == typeof(Vector3)) return ToVector3(L, index);
            if (t == typeof(Color)) return ToColor(L, index);
            if (t == typeof(Color32)) return (Color32)ToColor(L, index);
            if (t == typeof(Rect)) return ToRect(L, index);
            if (t == typeof(string)) return CheckString(L, index);
            if (t == typeof(LuaFunction)) return CheckLuaFunction(L, index);
            if (t == typeof(LuaTable)) return CheckLuaTable(L, index);
            if (typeof(Delegate).IsAssignableFrom(t) && lt == LuaType.Function) return CreateDelegate(t, ToLuaFunction(L, index));
            if (t.IsArray && lt == LuaType.Table) return CheckArray(L, index, t.GetElementType());
            object o = ToObject(L, index);
            if (o == null) throw ArgError(L, index, t);
            if (t.IsInstanceOfType(o)) return o;
            if (o is double && (t.IsPrimitive || t.IsEnum))
                return t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(o)) : Convert.ChangeType(o, t);
            throw ArgError(L, index, t);
        }

        static object CreateDelegate(Type t, LuaFunction f)
        {
            // DelegateFactory is looked up by reflection in an assembly named Game, not called
            // directly as ToLua does; if that type is not found, a function passed for a delegate
            // parameter fails with a LuaException instead of becoming a delegate.
            Type factory = Type.GetType("DelegateFactory, Game");
            if (factory == null) throw new LuaException("no DelegateFactory for " + t.FullName);
            return factory.GetMethod("CreateDelegate", new[] { typeof(Type), typeof(LuaFunction) }).Invoke(null, System.Reflection.BindingFlags.DoNotWrapExceptions, null, new object[] { t, f }, null);
        }

        static Exception ArgError(IntPtr L, int index, Type t)
        {
            object o = Lua(L).Type(index) == LuaType.UserData ? ToObject(L, index) : null;
            string got = o != null ? o.GetType().FullName : Lua(L).TypeName(index);
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, t.FullName, got));
        }

        public static object CheckUnityObject(IntPtr L, int index, Type t) { return CheckObject(L, index, t); }

        static Array CheckArray(IntPtr L, int index, Type elem)
        {
            Lua l = Lua(L);
            int n = (int)l.RawLen(index);
            Array a = Array.CreateInstance(elem, n);
            int abs = l.AbsIndex(index);
            for (int i = 1; i <= n; i++)
            {
                l.RawGetInteger(abs, i);
                a.SetValue(CheckObject(L, -1, elem), i - 1);
                l.Pop(1);
            }
            return a;
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int index)
        {
            LuaType lt = Lua(L).Type(index);
            if (lt == LuaType.Nil || lt == LuaType.None) return null;
            if (lt == LuaType.Table) return (T[])CheckArray(L, index, typeof(T));
            object o = ToObject(L, index);
            if (o is T[]) return (T[])o;
            if (o is IEnumerable<T>) return new List<T>((IEnumerable<T>)o).ToArray();
            throw ArgError(L, index, typeof(T[]));
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            object[] list = new object[Math.Max(0, count)];
            for (int i = 0; i < list.Length; i++) list[i] = ToVarObject(L, stackPos + i);
            return list;
        }

        public static T[] ToParamsObject<T>(IntPtr L, int stackPos, int count)
        {
            T[] list = new T[Math.Max(0, count)];
            for (int i = 0; i < list.Length; i++) list[i] = (T)CheckObject(L, stackPos + i, typeof(T));
            return list;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        // ---- C# -> Lua ----

        public static void Push(IntPtr L, object o)
        {
            Lua l = Lua(L);
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null)) { l.PushNil(); return; }
            if (o is string) { l.PushString((string)o); return; }
            if (o is bool) { l.PushBoolean((bool)o); return; }
            // Every integer type, long included, is pushed as a native Lua integer, and ulong is
            // pushed as a double on the next line; ToLua pushes long and ulong as its own int64
            // and uint64 userdata instead.
            if (o is int || o is long || o is short || o is byte || o is uint || o is ushort || o is sbyte) { l.PushInteger(Convert.ToInt64(o)); return; }
            if (o is float || o is double || o is decimal || o is ulong) { l.PushNumber(Convert.ToDouble(o)); return; }
            if (o is LuaBaseRef) { ((LuaBaseRef)o).Push(); return; }
            if (o is Vector2) { Vector2 v = (Vector2)o; PushValue(l, "Vector2", "x", v.x, "y", v.y); return; }
            if (o is Vector3) { Vector3 v = (Vector3)o; PushValue(l, "Vector3", "x", v.x, "y", v.y, "z", v.z); return; }
            if (o is Vector4) { Vector4 v = (Vector4)o; PushValue(l, "Vector4", "x", v.x, "y", v.y, "z", v.z, "w", v.w); return; }
            if (o is Quaternion) { Quaternion v = (Quaternion)o; PushValue(l, "Quaternion", "x", v.x, "y", v.y, "z", v.z, "w", v.w); return; }
            if (o is Color) { Color v = (Color)o; PushValue(l, "Color", "r", v.r, "g", v.g, "b", v.b, "a", v.a); return; }
            if (o is Color32) { Color32 v = (Color32)o; PushValue(l, "Color32", "r", v.r, "g", v.g, "b", v.b, "a", v.a); return; }
            if (o is Rect) { Rect v = (Rect)o; PushValue(l, "Rect", "x", v.x, "y", v.y, "width", v.width, "height", v.height); return; }
            LuaState.Get(L).PushUserData(l, o);
        }

        static void PushValue(Lua l, string tag, params object[] fields)
        {
            l.CreateTable(0, fields.Length / 2);
            for (int i = 0; i < fields.Length; i += 2)
            {
                l.PushNumber(Convert.ToDouble(fields[i + 1]));
                l.SetField(-2, (string)fields[i]);
            }
            LuaState s = LuaState.Get(l.Handle);
            s.PushRef(l, s.valueMetaRefs[tag]);
            l.SetMetaTable(-2);
        }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushValue(IntPtr L, object o) { Push(L, o); }
        public static void SetBack(IntPtr L, int stackPos, object o) { LuaState.Get(L).SetBack(Lua(L), stackPos, o); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }
    }

    // Which overload a wrap takes: does each Lua argument fit the C# parameter type?
    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
                if (!CheckType(L, types[i], begin + i)) return false;
            return true;
        }

        public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
        {
            for (int i = 0; i < count; i++)
                if (!CheckType(L, t, begin + i)) return false;
            return true;
        }

        public static bool CheckType(IntPtr L, Type t, int pos)
        {
            Lua l = LuaDLL.Lua(L);
            LuaType lt = l.Type(pos);
            if (t == typeof(object)) return lt != LuaType.None;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(LuaOut<>)) return true;
            if (t == typeof(string)) return lt == LuaType.String || lt == LuaType.Nil;
            if (t == typeof(byte[]) && lt == LuaType.String) return true;
            if (t == typeof(bool)) return lt == LuaType.Boolean;
            if (t.IsPrimitive) return lt == LuaType.Number;
            if (t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) && lt != LuaType.UserData)
                return lt == LuaType.Function || lt == LuaType.Nil;
            if (t == typeof(LuaTable)) return lt == LuaType.Table || lt == LuaType.Nil;
            if (lt == LuaType.Table)
            {
                string tag = ToLua.ValueTag(l, pos);
                if (tag != null) return t.IsInstanceOfType(ToLua.ToValue(L, pos, tag));
                if (t.IsArray) return CheckFirstElement(L, t.GetElementType(), pos);
                if (t == typeof(Vector3)) return HasField(l, pos, "z");
                if (t == typeof(Vector2)) return HasField(l, pos, "x") && !HasField(l, pos, "z");
                if (t == typeof(Color) || t == typeof(Color32)) return HasField(l, pos, "r");
                if (t == typeof(Rect)) return HasField(l, pos, "width");
                return false;
            }
            if (lt == LuaType.Nil) return !t.IsValueType;
            if (lt != LuaType.UserData) return false;
            object o = ToLua.ToObject(L, pos);
            return o != null && t.IsInstanceOfType(o);
        }

        static bool HasField(Lua l, int pos, string name)
        {
            pos = l.AbsIndex(pos);
            l.PushString(name);
            l.RawGet(pos);
            bool has = l.Type(-1) != LuaType.Nil;
            l.Pop(1);
            return has;
        }

        static bool CheckFirstElement(IntPtr L, Type elem, int pos)
        {
            Lua l = LuaDLL.Lua(L);
            if (l.RawLen(pos) == 0) return true;
            l.RawGetInteger(pos, 1);
            bool ok = CheckType(L, elem, -1);
            l.Pop(1);
            return ok;
        }
    }
}
