/*
 * A Json.NET converter for byte[]. It writes an array as a JSON string holding a bracketed list of
 * decimal values, so { 1, 2, 255 } becomes "[1,2,255]" in quotes. Reading accepts either a real
 * JSON array or such a string; the string form is parsed with JArray.Parse before conversion.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Ixrazo.Control.Interface.MILAVIK
{
    public class ByteArrayJsonConverter : JsonConverter
    {
        private JsonSerializer defaultSerializer = new JsonSerializer();
        private Type byteArrayType = typeof(byte[]);


        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.ReadFrom(reader);
            // A null JSON token has no string value, so it falls through to return null. A string
            // token is parsed as an array literal.
            if (token.Type != JTokenType.Array)
            {
                if (token.Value<string>() != null)
                {
                    token = JArray.Parse(token.Value<string>());
                    return token.ToObject<byte[]>();
                }
                return null;
            }
            else
            {
                return token.ToObject<byte[]>();
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return byteArrayType.Equals(objectType);
        }

        public override void WriteJson(JsonWriter writer, Object extValue, JsonSerializer serializer)
        {
            if (extValue != null)
            {
                byte[] valNullable = extValue as byte[];
                if (valNullable != null)
                {
                    // The capacity allows up to three digits and a comma per byte plus some spare
                    // room; for example, 4 bytes reserve 22 characters.
                    StringBuilder sb = new StringBuilder(valNullable.Length * 3 + 10);
                    sb.Append("[");
                    for (int i = 0; i < valNullable.Length; i++)
                    {
                        sb.Append(valNullable[i].ToString());
                        // Commas go only between elements, so an empty array yields "[]".
                        if (i < valNullable.Length - 1)
                        {
                            sb.Append(",");
                        }
                    }
                    sb.Append("]");
                    // The text is serialized as a string value, not as raw JSON. This is why
                    // ReadJson must accept the quoted form.
                    serializer.Serialize(writer, sb.ToString());
 
                }
                else
                {
                    serializer.Serialize(writer, null);
                }
            }
            else
            {
                serializer.Serialize(writer, null);
            }
        }
    }
}
