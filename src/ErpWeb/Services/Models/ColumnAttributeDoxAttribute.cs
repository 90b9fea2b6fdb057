using System;

namespace ErpWeb.Services.Models
{
    /// <summary>The documentation of a database column.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ColumnAttributeDoxAttribute : Attribute
    {
        public string Description { get; set; }
    }
}
