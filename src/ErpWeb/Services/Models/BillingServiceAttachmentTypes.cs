/*
 * Holds two string constants, each value equal to its own name, which callers use to look up those
 * columns.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class BillingServiceAttachmentTypes
    {
        public const string BillingServiceAttachmentTypeName = "BillingServiceAttachmentTypeName";
        public const string IsRequired = "IsRequired";
    }
}
