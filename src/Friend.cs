namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table of accepted friend requests that CRUD.exceptErpCorporate.cs reads ("SELECT 'Friend' FROM Friend ...") and
    /// names by nameof(Friend) when it compares the answer. It holds no members: nothing reads its rows as objects.
    /// </summary>
    internal static class Friend
    {
    }
}
