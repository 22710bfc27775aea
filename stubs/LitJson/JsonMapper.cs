// Stand-in for LitJson (the third-party JSON library the game's files import): JsonMapper.ToJson / ToObject over Newtonsoft.Json.
using Newtonsoft.Json;

namespace LitJson
{
    public static class JsonMapper
    {
        public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj); }
        public static T ToObject<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }
        public static object ToObject(string json, System.Type type) { return JsonConvert.DeserializeObject(json, type); }
    }
}
