/*
 * Two string constants whose values equal their own names; being const, their values are compiled
 * into every caller.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class BilledMeterClasses
    {
        public const string BilledMeterClassName = "BilledMeterClassName";
        public const string MeterClassRate = "MeterClassRate";
    }
}
