// Stand-in for the JSON services package, which no registry serves; JsonService hands on to Newtonsoft.Json.
using System;
using CYDAVIK.JsonServices.V1.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYDAVIK.JsonServices.V1.Interfaces
{
    public interface IJsonService
    {
        T Deserialize<T>(string json);
    }

    public interface IDynamicObject
    {
        object ToObject(Type type);
    }
}

namespace CYDAVIK.JsonServices.V1.Core
{
    public class JsonService : IJsonService
    {
        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, new DynamicObjectConverter());
        }
    }

    internal class DynamicObjectConverter : JsonConverter<IDynamicObject>
    {
        public override IDynamicObject ReadJson(JsonReader reader, Type objectType, IDynamicObject existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            return new DynamicObject(JToken.Load(reader));
        }

        public override void WriteJson(JsonWriter writer, IDynamicObject value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    internal class DynamicObject : IDynamicObject
    {
        private JToken _token;

        public DynamicObject(JToken token)
        {
            _token = token;
        }

        public object ToObject(Type type)
        {
            return _token.ToObject(type);
        }
    }
}
