using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    /// <summary>Dates in JSON as ISO 8601 text.</summary>
    public class JsonDateTimeConverter : IsoDateTimeConverter
    {
    }
}
