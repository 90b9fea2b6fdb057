namespace ErpWeb.Services.Models
{
    /// <summary>User types as stored in the UserType column (CRUD.727.cs; UserType=1 is an employee, as in CRUD.2185.cs).</summary>
    public enum UserTypes
    {
        Employee = 1
    }
}
