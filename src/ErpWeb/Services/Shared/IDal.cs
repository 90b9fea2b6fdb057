namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// A data-access object that a caller may hand to the CRUD readers (CRUD.875.cs); the readers use none of its
    /// members.
    /// </summary>
    public interface IDal
    {
    }
}
