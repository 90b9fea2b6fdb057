/*
 * Column-name constants, each equal to its own member name; as const values they are copied into
 * calling code at compile time.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class VehicleAlerts
    {
        public const string VehicleFK = "VehicleFK";
        public const string AlertTypeFK = "AlertTypeFK";
        public const string DateRaised = "DateRaised";
        public const string DateCleared = "DateCleared";
        public const string AlertDetails = "AlertDetails";
    }
}
