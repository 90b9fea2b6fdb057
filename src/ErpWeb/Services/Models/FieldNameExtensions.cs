using System;

namespace ErpWeb.Services.Models
{
    public static class FieldNameExtensions
    {
        /// <summary>
        /// The column name a Field enum member stands for (the member's own name), for reader lookups
        /// such as rdr[WasteBilling.Field.EntryID.FieldName()].
        /// </summary>
        public static string FieldName(this Enum field)
        {
            return field.ToString();
        }
    }
}
