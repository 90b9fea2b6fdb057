namespace ErpWeb.Services.Models
{
    /// <summary>The profile entries whose number a privilege query compares (CRUD.1577.cs).</summary>
    public enum ProfileData
    {
        CurrentRole
    }

    /// <summary>The roles of the users (CRUD.440.cs).</summary>
    public enum UserRoleTypes
    {
        HelpDesk
    }

    /// <summary>The installations of the product that a user's data belong to (CRUD.1710.cs).</summary>
    public enum Product
    {
        Production
    }

    /// <summary>The privileges a user can hold on an object (CRUD.1371.cs).</summary>
    public enum Privileges
    {
        MODIF,
        ADMIN
    }
}
