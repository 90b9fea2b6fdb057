namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The operations that the models' ?Operation= queries ask for.
    /// </summary>
    public enum Operations
    {
        Search,
    }
}
