namespace ErpWeb.Services.Models
{
    /// <summary>User types as stored in the UserType column (CRUD.DrivingLicenseAppnProcessing.cs; UserType=1 is an employee, as in CRUD.VendorCard-ViolationType.cs).</summary>
    public enum UserTypes
    {
        Employee = 1
    }
}
