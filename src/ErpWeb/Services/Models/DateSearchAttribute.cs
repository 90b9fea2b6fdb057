using System;

namespace ErpWeb.Services.Models
{
    /// <summary>Marks a date property that the search form filters by (ClassAssignmentSubmitted.cs).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DateSearchAttribute : Attribute
    {
    }
}
