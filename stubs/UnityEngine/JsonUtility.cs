// Stand-in for Unity's JsonUtility over Newtonsoft.Json: public fields and [SerializeField] private fields are (de)serialized, properties are ignored, unknown members are skipped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        class FieldsOnlyResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var list = new List<MemberInfo>();
                for (var t = objectType; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                        if (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) list.Add(f);
                    }
                return list;
            }
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = true; p.Writable = true; p.Ignored = false;
                return p;
            }
            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                var c = base.CreateObjectContract(objectType);
                if (typeof(Object).IsAssignableFrom(objectType)) c.DefaultCreator = null;
                return c;
            }
        }
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsOnlyResolver(),
            MissingMemberHandling = MissingMemberHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Include,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Error = (s, e) => { if (e.CurrentObject != null) e.ErrorContext.Handled = true; },
        };

        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            // In this stub a bare array or list is written as a JSON array, and dictionary fields
            // are written too; Unity writes only objects' fields, gives "{}" for a bare array and
            // skips dictionaries.
            return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
        }
        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            // Here a JSON array can be read into an array or list type, while Unity throws because
            // the JSON must represent an object.
            try { return JsonConvert.DeserializeObject(json, type, settings); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json) || objectToOverwrite == null) return;
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }
    }
}
