/*
 * Newtonsoft converter that writes Int64 and nullable Int64 values as sixteen-digit hexadecimal
 * strings and reads such strings back as base-16 numbers; null maps to JSON null in both
 * directions.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class Int64ToHexStringJsonConverter : JsonConverter
    {
        private readonly JsonSerializer
            defaultSerializer = new JsonSerializer();

        private Type int64Type = typeof(Int64);
        private Type nullableInt64Type = typeof(Nullable<Int64>);

        public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue,
            JsonSerializer serializer)
        {
            JToken item = JToken.ReadFrom(reader);
            if (item.Type == JTokenType.String)
            {
                String itemValue = item.Value<String>()
                    .ToUpper();

                // Parses as base 16, so "00000000000000FF" reads as 255 and "FFFFFFFFFFFFFFFF"
                // reads as -1; a non-hex character throws a FormatException.
                return Convert.ToInt64(itemValue, 16);
            }
            if (item.Type == JTokenType.Null)
            {
                return null;
            }
            return item.ToString();
        }

        public override bool CanConvert(Type objectType)
        {
            return int64Type.Equals(objectType) || nullableInt64Type.Equals(objectType);
        }

        public override void WriteJson(JsonWriter writer, Object extValue, JsonSerializer serializer)
        {
            if (extValue != null)
            {
                // X16 pads to sixteen uppercase digits and writes negatives in two's complement,
                // so 255 becomes "00000000000000FF" and -1 becomes "FFFFFFFFFFFFFFFF", which
                // ReadJson parses back to the same values.
                serializer.Serialize(writer, ((Int64) extValue).ToString("X16"));
            }
            else
            {
                serializer.Serialize(writer, null);
            }
        }
    }
}
