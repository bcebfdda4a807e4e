// Stand-in of the rest of simple-json (SimpleJson.SimpleJson.SerializeObject), written from the game's caller: src/SimpleJson/JsonArray.ToString.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJson
{
    /// <summary>
    /// Writes objects as JSON text, over System.Text.Json.
    /// </summary>
    public static class SimpleJson
    {
        /// <summary>
        /// The JSON text of a value: dictionaries as objects, sequences (JsonArray too) as arrays,
        /// strings, bools, numbers and null as themselves, and any other object by its public
        /// properties. Returns null when the value cannot be written (a cycle, for example).
        /// </summary>
        public static string SerializeObject(object json)
        {
            try
            {
                using (MemoryStream buffer = new MemoryStream())
                {
                    JsonWriterOptions options = new JsonWriterOptions();
                    options.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
                    using (Utf8JsonWriter writer = new Utf8JsonWriter(buffer, options))
                    {
                        WriteValue(writer, json, 0);
                    }
                    return Encoding.UTF8.GetString(buffer.ToArray());
                }
            }
            catch (Exception e)
            {
                if (e is JsonException || e is InvalidOperationException || e is NotSupportedException
                    || e is ArgumentException)
                {
                    return null;
                }
                throw;
            }
        }

        // Deeper than this the value is taken to hold a cycle.
        const int MaxDepth = 64;

        static void WriteValue(Utf8JsonWriter writer, object value, int depth)
        {
            if (depth > MaxDepth)
            {
                throw new JsonException("nesting deeper than " + MaxDepth);
            }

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
                    writer.WritePropertyName(Convert.ToString(entry.Key, System.Globalization.CultureInfo.InvariantCulture));
                    WriteValue(writer, entry.Value, depth + 1);
                }
                writer.WriteEndObject();
            }
            else if (value is IEnumerable)
            {
                writer.WriteStartArray();
                foreach (object item in (IEnumerable)value)
                {
                    WriteValue(writer, item, depth + 1);
                }
                writer.WriteEndArray();
            }
            else
            {
                // Numbers, enums, dates, guids and plain objects: System.Text.Json's own rules.
                JsonSerializer.Serialize(writer, value, value.GetType());
            }
        }
    }
}
