/*
 * Three Json.NET converters let model properties accept loosely typed JSON: numbers as numbers or
 * numeric strings, bools as true/false, 1/0 or their strings, and dates as date tokens or date
 * strings. Each CanConvert admits a value type and its Nullable form. Each ReadJson turns a null
 * or blank input into null for the nullable form and into the type's default otherwise, and
 * converts the rest without regard to the server's culture. Each WriteJson writes JSON null or the
 * plain value, so output always has the strict JSON type.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>Reads a number given as a JSON number or as a numeric string (empty: null); writes a JSON number.</summary>
    public class JsonConverterNUMBER : JsonConverter
    {
        /// <summary>
        /// Nullable wrappers are removed first, so int? is judged as int. IsPrimitive covers the
        /// built-in integer and floating types (and IntPtr/UIntPtr) but not decimal, so decimal
        /// needs its own check. bool and char are primitive too, so they are excluded, which leaves
        /// bool to JsonConverterBOOL. Example: decimal? gives true, bool gives false, and string
        /// gives false because it is not primitive.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            Type type = Nullable.GetUnderlyingType(objectType) ?? objectType;
            return type == typeof(decimal) || (type.IsPrimitive && type != typeof(bool) && type != typeof(char));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            Type underlying = Nullable.GetUnderlyingType(objectType);
            if (reader.TokenType == JsonToken.Null || reader.TokenType == JsonToken.Undefined
                || (reader.TokenType == JsonToken.String && string.IsNullOrWhiteSpace((string)reader.Value)))
            {
                // Activator.CreateInstance on a non-nullable value type yields its zero value. A
                // blank string read into int therefore gives 0, and read into int? gives null.
                return underlying != null ? null : Activator.CreateInstance(objectType);
            }
            // reader.Value is what Json.NET produced for the token: a long for an integer token, a
            // double for a float token by default, or the text for a string. Convert.ChangeType
            // then converts it to the target type. Conversion to an integer type rounds half to
            // even, so 2.5 becomes 2 and 3.5 becomes 4. Text that is not a number throws
            // FormatException, and a value outside the target's range throws OverflowException,
            // e.g. 300 into byte.
            return Convert.ChangeType(reader.Value, underlying ?? objectType, CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // WriteValue(object) picks its overload from the runtime type, so a boxed decimal is
            // written as a decimal number and a long as an integer.
            if (value == null)
                writer.WriteNull();
            else
                writer.WriteValue(value);
        }
    }

    /// <summary>Reads a bool given as true/false, 1/0 or their strings (empty: null); writes a JSON bool.</summary>
    public class JsonConverterBOOL : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // The match is exact, so only these two types are handled; an int property never
            // reaches this converter even though its JSON may hold 1 or 0.
            return objectType == typeof(bool) || objectType == typeof(bool?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Boolean:
                    return (bool)reader.Value;
                case JsonToken.Integer:
                case JsonToken.Float:
                    // Any non-zero number counts as true: 1, -1 and 0.5 give true, while 0 and 0.0
                    // give false. Going through decimal keeps 0.5 from rounding to zero, as an
                    // integer conversion would. A double too large for decimal, such as 1e300,
                    // throws OverflowException.
                    return Convert.ToDecimal(reader.Value, CultureInfo.InvariantCulture) != 0;
                case JsonToken.String:
                    // Trimming first lets " 1 " match "1". A string of only whitespace becomes
                    // empty and the break sends it to the default return below.
                    string text = ((string)reader.Value).Trim();
                    if (text.Length == 0)
                        break;
                    if (text == "1")
                        return true;
                    if (text == "0")
                        return false;
                    // bool.Parse accepts true and false in any letter case and throws
                    // FormatException on anything else. So "2" and "yes" fail rather than reading
                    // as true; only "1" and "0" get the numeric treatment for strings.
                    return bool.Parse(text);
            }
            // This return handles an empty string and every token the switch does not handle, such
            // as null or undefined: it gives null for bool? and false for bool.
            return objectType == typeof(bool?) ? null : false;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
                writer.WriteNull();
            else
                writer.WriteValue((bool)value);
        }
    }

    /// <summary>Reads a date given as a JSON date or a date string (empty: null); writes a JSON date.</summary>
    public class JsonConverterDateTime : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Date)
                return reader.Value is DateTimeOffset ? ((DateTimeOffset)reader.Value).DateTime : (DateTime)reader.Value;
            if (reader.TokenType == JsonToken.String && !string.IsNullOrWhiteSpace((string)reader.Value))
                return DateTime.Parse((string)reader.Value, CultureInfo.InvariantCulture);
            // Null, undefined, blank strings and every other token, numbers included, land here.
            // The result is null for DateTime? and DateTime.MinValue for DateTime, so a numeric
            // date is silently read as the default instead of raising an error.
            return objectType == typeof(DateTime?) ? null : default(DateTime);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
                writer.WriteNull();
            else
                writer.WriteValue((DateTime)value);
        }
    }
}
