namespace ErpWeb.Services.Models.DAO
{
    /// <summary>
    /// The change log's data access object that CRUD.ItemCategory(new, old, changeLog) takes (CRUD.ItemCategory.cs); the
    /// method reads none of its members.
    /// </summary>
    public class ChangeLogDAO
    {
    }
}
