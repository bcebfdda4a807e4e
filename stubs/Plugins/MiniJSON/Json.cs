// Stand-in of the MiniJSON script (MiniJSON.Json), written from the game's callers: CommonAward and FNSdkCallbackUnity read SDK and award JSON, FNSdkCallbackUnity writes one value back out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace MiniJSON
{
    /// <summary>
    /// JSON text to and from plain objects, over System.Text.Json. Objects come back as
    /// Dictionary&lt;string, object&gt;, arrays as List&lt;object&gt;, whole numbers as long, other
    /// numbers as double, and strings, bools and null as themselves.
    /// </summary>
    public static class Json
    {
        /// <summary>
        /// Parses a JSON text. Returns null for null or malformed text.
        /// </summary>
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }

            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    return ToObject(doc.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes a value as JSON text: dictionaries as objects (keys by ToString), lists and other
        /// sequences as arrays, numbers, bools, strings and null as themselves, and anything else
        /// as the string of its ToString().
        /// </summary>
        public static string Serialize(object obj)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                JsonWriterOptions options = new JsonWriterOptions();
                options.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
                using (Utf8JsonWriter writer = new Utf8JsonWriter(buffer, options))
                {
                    WriteValue(writer, obj);
                }
                return Encoding.UTF8.GetString(buffer.ToArray());
            }
        }

        static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> table = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        // A repeated key keeps its last value.
                        table[property.Name] = ToObject(property.Value);
                    }
                    return table;

                case JsonValueKind.Array:
                    List<object> array = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        array.Add(ToObject(item));
                    }
                    return array;

                case JsonValueKind.String:
                    return element.GetString();

                case JsonValueKind.Number:
                    return ToNumber(element);

                case JsonValueKind.True:
                    return true;

                case JsonValueKind.False:
                    return false;

                default:
                    return null;
            }
        }

        // A number written with a fraction or an exponent is a double; a whole number is a long,
        // or a double when it does not fit in a long.
        static object ToNumber(JsonElement element)
        {
            string raw = element.GetRawText();
            if (raw.IndexOfAny(new char[] { '.', 'e', 'E' }) == -1)
            {
                long whole;
                if (element.TryGetInt64(out whole))
                {
                    return whole;
                }
            }
            return double.Parse(raw, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static void WriteValue(Utf8JsonWriter writer, object value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else if (value is string)
            {
                writer.WriteStringValue((string)value);
            }
            else if (value is bool)
            {
                writer.WriteBooleanValue((bool)value);
            }
            else if (value is IDictionary)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    writer.WritePropertyName(entry.Key.ToString());
                    WriteValue(writer, entry.Value);
                }
                writer.WriteEndObject();
            }
            else if (value is IEnumerable)
            {
                writer.WriteStartArray();
                foreach (object item in (IEnumerable)value)
                {
                    WriteValue(writer, item);
                }
                writer.WriteEndArray();
            }
            else if (value is char)
            {
                writer.WriteStringValue(value.ToString());
            }
            else if (value is float || value is double)
            {
                double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (double.IsNaN(number) || double.IsInfinity(number))
                {
                    // JSON has no NaN or infinity; they go out as their text.
                    writer.WriteStringValue(number.ToString(CultureInfo.InvariantCulture));
                }
                else if (value is float)
                {
                    writer.WriteNumberValue((float)value);
                }
                else
                {
                    writer.WriteNumberValue(number);
                }
            }
            else if (value is decimal)
            {
                writer.WriteNumberValue((decimal)value);
            }
            else if (value is ulong)
            {
                writer.WriteNumberValue((ulong)value);
            }
            else if (value is sbyte || value is byte || value is short || value is ushort
                     || value is int || value is uint || value is long)
            {
                writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteStringValue(value.ToString());
            }
        }
    }
}
