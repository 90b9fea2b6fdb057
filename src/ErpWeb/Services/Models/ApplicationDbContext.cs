using System.Data.Entity;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context of the application on the DefaultConnection database, which callers may pass along
    /// (CRUD.StockSharesDividend.cs).
    /// </summary>
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext() : base(Utils.GetDataSource())
        {
        }
    }
}
