namespace ErpWeb.Services.Models
{
    /// <summary>Codes of a user's status and type as the user queries take them (CRUD.ComplianceExpense.cs; 1 as in the sibling queries, e.g. UserType=1 in CRUD.VendorCard-ViolationType.cs).</summary>
    public static class UserDetails
    {
        public enum UserStatus
        {
            Admin = 1
        }

        public enum UserType
        {
            Officer = 1
        }
    }
}
