namespace ErpWeb.Services.Models
{
    /// <summary>User roles as the callers check them: by name (CRUDNotifyEmail.cs) and by number (UserRole column, CRUD.DrivingLicenseAppnProcessing.cs).</summary>
    public enum UserRoles
    {
        FinanceManager = 1,
        Muhasebe = 2
    }
}
