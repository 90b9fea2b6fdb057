using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context over the tables whose rows OfficerDesignation reads as its children,
    /// on the DefaultConnection database.
    /// </summary>
    public class ErpWebContext : DbContext
    {
        public ErpWebContext() : base(Utils.GetDataSource())
        {
        }

        public DbSet<CorporateOfficers> CorporateOfficers { get; set; }

        public DbSet<MeetingParticipant> MeetingParticipant { get; set; }
    }

    /// <summary>
    /// Raw SQL queries of a DbSet.
    /// </summary>
    public static class DbSetSqlExtensions
    {
        /// <summary>
        /// The entities that sql gives; its parameters are named @p0, @p1 ... in the order of parameters.
        /// </summary>
        public static DbSqlQuery<T> FromSqlRaw<T>(this DbSet<T> set, string sql, params object[] parameters) where T : class
        {
            return set.SqlQuery(sql, parameters);
        }
    }
}
