using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// The saves for which a field is required (see Utils.AttrReq).
    /// </summary>
    public enum AttrReq
    {
        Insert,
        Update,
    }

    public static partial class Utils
    {
        /// <summary>
        /// Marks a property as required when a record is saved with the given action (once per action).
        /// </summary>
        [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
        public class AttrReq : Attribute
        {
            public AttrReq(ErpWeb.Services.MyCode.AttrReq action)
            {
                Action = action;
            }

            public ErpWeb.Services.MyCode.AttrReq Action { get; private set; }
        }

        /// <summary>
        /// Reads a long (or long?) from a JSON number or from text holding one; empty text or null gives null (0 for long).
        /// </summary>
        public class JsonConverterInt64 : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(long) || objectType == typeof(long?);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrWhiteSpace((string)reader.Value)))
                    return objectType == typeof(long?) ? null : 0L;
                return Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                if (value == null)
                    writer.WriteNull();
                else
                    writer.WriteValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Reads a T? from JSON: null or empty text gives null, anything else is converted to T.
        /// </summary>
        public class JsonConverterNullable<T> : JsonConverter where T : struct
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(T) || objectType == typeof(T?);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrWhiteSpace((string)reader.Value)))
                    return objectType == typeof(T) ? default(T) : null;
                if (reader.Value is T typed)
                    return typed;
                return Convert.ChangeType(reader.Value, typeof(T), CultureInfo.InvariantCulture);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                if (value == null)
                    writer.WriteNull();
                else
                    writer.WriteValue(value);
            }
        }
    }
}
