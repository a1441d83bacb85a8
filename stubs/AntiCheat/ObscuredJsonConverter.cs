// Stand-in for Code Stage Anti-Cheat Toolkit: writes and reads the obscured types as their plain values with Newtonsoft.
using System;
using Newtonsoft.Json;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    internal interface IObscured
    {
        object Value { get; }
    }

    public class ObscuredJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(IObscured).IsAssignableFrom(Nullable.GetUnderlyingType(objectType) ?? objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, ((IObscured)value).Value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var type = Nullable.GetUnderlyingType(objectType) ?? objectType;
            if (reader.TokenType == JsonToken.Null && (type != objectType || !type.IsValueType))
            {
                return null;
            }
            var plainType = type.GetConstructors()[0].GetParameters()[0].ParameterType;
            return Activator.CreateInstance(type, serializer.Deserialize(reader, plainType));
        }
    }
}
