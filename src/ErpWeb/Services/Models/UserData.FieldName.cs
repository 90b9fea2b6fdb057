namespace ErpWeb.Services.Models
{
    public partial class UserData
    {
        /// <summary>Names of the columns of the user rows, as the creator checks write them into SQL (CRUD.XSysMenuCategory-FacilityType.cs).</summary>
        public static class FieldName
        {
            public const string UserEntryID = "UserEntryID";
            public const string IsActive = "IsActive";
            public const string IsDeleted = "IsDeleted";
        }
    }
}
