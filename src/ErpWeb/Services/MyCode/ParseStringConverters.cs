using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.MyCode
{
    /// <summary>Reads an int given as a JSON string (or number); writes it as a JSON string.</summary>
    public class ParseStringConverterInt32 : JsonConverter
    {
        public override bool CanConvert(Type t) { return t == typeof(int); }

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            return Convert.ToInt32(reader.Value, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((int)value).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Reads an int? given as a JSON string (or number; null or empty: null); writes it as a JSON string.</summary>
    public class ParseStringConverterNullableInt32 : JsonConverter
    {
        public override bool CanConvert(Type t) { return t == typeof(int?); }

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrEmpty((string)reader.Value)))
                return null;
            return Convert.ToInt32(reader.Value, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
                writer.WriteNull();
            else
                writer.WriteValue(((int)value).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Reads a long given as a JSON string (or number); writes it as a JSON string.</summary>
    public class ParseStringConverterInt64 : JsonConverter
    {
        public override bool CanConvert(Type t) { return t == typeof(long); }

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            return Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((long)value).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Reads a decimal given as a JSON string (or number); writes it as a JSON string.</summary>
    public class ParseStringConverterDecimal : JsonConverter
    {
        public override bool CanConvert(Type t) { return t == typeof(decimal); }

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            return Convert.ToDecimal(reader.Value, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((decimal)value).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Reads a bool given as a JSON string ("true"/"false") or bool; writes it as a JSON string.</summary>
    public class ParseStringConverterBool : JsonConverter
    {
        public override bool CanConvert(Type t) { return t == typeof(bool); }

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Boolean)
                return (bool)reader.Value;
            return bool.Parse(Convert.ToString(reader.Value, CultureInfo.InvariantCulture));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((bool)value ? "true" : "false");
        }
    }

    /// <summary>Dates as "yyyy-MM-dd HH:mm:ss".</summary>
    public class TimeConverterWithSeconds : IsoDateTimeConverter
    {
        public TimeConverterWithSeconds()
        {
            DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        }
    }
}
