namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A bit column's values (0 for no, 1 for yes).
    /// </summary>
    public enum DBBool
    {
        no = 0,
        yes = 1,
    }
}
