using System;

namespace ErpWeb.Services.Models
{
    /// <summary>Marks a property that only a system administrator may set (_gen_ChangeOfNameAttachmentModels*.cs).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class SysAdminRequiredAttribute : Attribute
    {
    }
}
