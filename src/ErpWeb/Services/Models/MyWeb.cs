namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The text form of a record in the web editor ({Name:value, ...}) and the select statements of the models.
    /// </summary>
    public static class MyWeb
    {
        /// <summary>Opens a record.</summary>
        public const string Field_Editor_Begin = "{";

        /// <summary>Closes a record.</summary>
        public const string Field_Editor_End = "}";

        /// <summary>Opens a record in the text that ToString and ToStringJson give.</summary>
        public const string Field_Editor_Begin_Template = "{";

        /// <summary>Closes a record in the text that ToString and ToStringJson give.</summary>
        public const string Field_Editor_End_Template = "}";

        /// <summary>Follows each field.</summary>
        public const string Field_Separator = ", ";

        /// <summary>SELECT columns FROM table, then the filter and the order (or placeholders for them).</summary>
        public static string SelectStatement(string table, string columns, string filter, string orderBy)
        {
            return "SELECT " + columns + " FROM " + table + " " + filter + " " + orderBy;
        }
    }
}
