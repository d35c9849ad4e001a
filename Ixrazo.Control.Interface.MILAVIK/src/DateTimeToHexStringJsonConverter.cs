/*
 * Turns a DateTime into the JSON string "HexDateTimeTicks:" followed by its Ticks as 16 upper-case
 * hex digits, and turns such a string back into a DateTime. Any other JSON token is returned as
 * its text, not as a DateTime.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Zajišťuje konverzi z DateTime až do String, který je zbavený možných prefixů, postfixů typu " -01:00", " +00:00", ... Hodnotu vrací jako hexadecimální Ticks.DateTime.
  /// </summary>
  public class DateTimeToHexStringJsonConverter : Newtonsoft.Json.JsonConverter
  {
    /// <summary>
    /// Použit defaultní serializační mechanismus.
    /// </summary>
    private Newtonsoft.Json.JsonSerializer defaultSerializer = new Newtonsoft.Json.JsonSerializer();

    private Type dateTimeType = typeof(DateTime);

    public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
    {
      var tk = Newtonsoft.Json.Linq.JToken.ReadFrom(reader);
      if (tk.Type == Newtonsoft.Json.Linq.JTokenType.String)
      {
        string strDT = tk.Value<string>().ToUpper();
        // The string was upper-cased just above, so the marker matches in any letter case,
        // including the mixed-case form WriteJson produces.
        if (strDT.Contains("HEXDATETIMETICKS:"))
        {
          // 17 is the length of the marker; the remaining hex digits are parsed in base 16 as the
          // Int64 tick count.
          return new DateTime(Convert.ToInt64(strDT.Substring(17, strDT.Length - 17), 16));
        }
      }
      return tk.ToString();
    }

    public override bool CanConvert(Type objectType)
    {
      return dateTimeType.Equals(objectType);
    }

    public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object extValue, Newtonsoft.Json.JsonSerializer serializer)
    {
      if (extValue != null)
      {
        // The "X16" format zero-pads to 16 digits, the full width of a long, so the written text
        // always has a fixed length.
        serializer.Serialize(writer, "HexDateTimeTicks:" + ((DateTime)extValue).Ticks.ToString("X16"));
      }
      else
      {
        serializer.Serialize(writer, null);
      }
    }
  }
}
