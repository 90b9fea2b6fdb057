/*
 * Names custom data types for DataTypeAttribute's string constructor, which sets DataType.Custom
 * and stores the name in CustomDataType.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Custom data type names for [DataType(string)].</summary>
    public static class DataTypeExt
    {
        public const string PK = "PK";
        public const string CreatedDate = "CreatedDate";
        public const string UpdatedDate = "UpdatedDate";
        public const string LabelAlert = "LabelAlert";
    }
}
