// Stand-in for UnityEngine.JsonUtility over Newtonsoft.Json, with Unity's rules: serialized fields only, no properties or dictionaries.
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
        class UnityFields : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var list = new List<MemberInfo>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
                    list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => Cloner.Serialized(f) && !typeof(Object).IsAssignableFrom(f.FieldType)));
                return list;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                p.PropertyName = member.Name;
                p.Ignored = false;
                p.Readable = p.Writable = true;
                p.Converter = p.PropertyType == typeof(byte[]) ? new ByteList() : null;
                // Null fields of other types, such as a nested class or a List, are written here
                // as JSON null; Unity's serializer supports no null for these and writes an empty
                // list or an object with default field values instead.
                p.NullValueHandling = NullValueHandling.Include;
                if (p.PropertyType == typeof(string)) p.ValueProvider = new EmptyForNull(p.ValueProvider);
                return p;
            }

            protected override JsonContract CreateContract(Type objectType)
            {
                return typeof(System.Collections.IDictionary).IsAssignableFrom(objectType) ? CreateObjectContract(objectType) : base.CreateContract(objectType);
            }
        }

        /// <summary>Unity writes a byte array as a list of numbers, not Base64.</summary>
        class ByteList : JsonConverter
        {
            public override bool CanConvert(Type objectType) { return objectType == typeof(byte[]); }
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { serializer.Serialize(writer, ((byte[])value ?? new byte[0]).Select(b => (int)b)); }
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                return reader.TokenType == JsonToken.Null ? null : serializer.Deserialize<int[]>(reader).Select(i => (byte)i).ToArray();
            }
        }

        class EmptyForNull : IValueProvider
        {
            readonly IValueProvider inner;
            public EmptyForNull(IValueProvider inner) { this.inner = inner; }
            public object GetValue(object target) { return inner.GetValue(target) ?? ""; }
            public void SetValue(object target, object value) { inner.SetValue(target, value); }
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new UnityFields(), ReferenceLoopHandling = ReferenceLoopHandling.Ignore };

        public static string ToJson(object obj) { return obj == null ? "" : JsonConvert.SerializeObject(obj, settings); }

        public static T FromJson<T>(string json) { return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json, settings); }
    }
}
