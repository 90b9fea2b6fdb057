namespace ErpWeb.Services.Models
{
    /// <summary>The profile entries whose number a privilege query compares (CRUD.BillDeliveryAttachmentType.cs).</summary>
    public enum ProfileData
    {
        CurrentRole
    }

    /// <summary>The roles of the users (CRUD.RelatedTransactionType-TaxIdVerificationLog.cs).</summary>
    public enum UserRoleTypes
    {
        HelpDesk
    }

    /// <summary>The installations of the product that a user's data belong to (CRUD.EmergencyReportAttachmentType.cs).</summary>
    public enum Product
    {
        Production
    }

    /// <summary>The privileges a user can hold on an object (CRUD.ObjectsMenu.cs).</summary>
    public enum Privileges
    {
        MODIF,
        ADMIN
    }
}
