using System;

namespace ErpWeb.Services.Models
{
    /// <summary>Marks the property that holds the primary key of the record.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class IsPrimaryAttribute : Attribute
    {
    }
}
