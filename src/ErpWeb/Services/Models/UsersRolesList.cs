namespace ErpWeb.Services.Models
{
    /// <summary>The roles of the users (UserRoles.Fk_entryId_userroleslist), as CRUD.BudgetAnalysis-BudgetItem.cs checks them.</summary>
    public enum UsersRolesList
    {
        Admin = 1
    }
}
