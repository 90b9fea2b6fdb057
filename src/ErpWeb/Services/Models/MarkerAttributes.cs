using System;

namespace ErpWeb.Services.Models
{
    /// <summary>Marks a property whose value may be null.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class NullableAttribute : Attribute
    {
    }

    /// <summary>Marks a property that the default model binding leaves alone.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IgnoreDefaultModelBindingAttribute : Attribute
    {
    }
}
