using System;

namespace ErpWeb.Services.Models
{
    /// <summary>Marks a property that is written when the record is inserted and not on later updates.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class IsOnlyInsertAttribute : Attribute
    {
    }
}
