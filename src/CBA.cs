/*
 * Declares an Entity Framework context that exposes one DbSet per table, plus an extension for
 * loading a filtered query into change tracking. A caller builds a LINQ filter over one of the
 * sets, awaits LoadAsync with it, and then reads the matching entities from that set's Local
 * collection instead of querying again. The same context instance must be used for both steps,
 * because Local only reflects what that instance tracks.
 */
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context over the tables whose rows UserData reads as its children.
    /// </summary>
    public class CBA : DbContext
    {
        /// <summary>
        /// DbContext finds these public DbSet properties with setters and assigns them when the
        /// context is constructed, so they are not null on a live instance even though nothing here
        /// sets them.
        /// </summary>
        public DbSet<AddressBookUser> AddressBookUser { get; set; }
        public DbSet<AddressGroup> AddressGroup { get; set; }
        public DbSet<Approvals> Approvals { get; set; }
        public DbSet<BillMeterReadings> BillMeterReadings { get; set; }
        public DbSet<BillProcessDetails> BillProcessDetails { get; set; }
        public DbSet<ClientServiceManager> ClientServiceManager { get; set; }
        public DbSet<Customer> Customer { get; set; }
        public DbSet<Employee> Employee { get; set; }
        public DbSet<EmployeeGroup> EmployeeGroup { get; set; }
        public DbSet<GroupMembers> GroupMembers { get; set; }
        public DbSet<LinkBook> LinkBook { get; set; }
        public DbSet<Login2Fa> Login2Fa { get; set; }
        public DbSet<Mru> Mru { get; set; }
        public DbSet<NewsComment> NewsComment { get; set; }
        public DbSet<Noncorporate> Noncorporate { get; set; }
        public DbSet<Notification> Notification { get; set; }
        public DbSet<ParkingAttendant> ParkingAttendant { get; set; }
        public DbSet<PayGrade> PayGrade { get; set; }
        public DbSet<PayGroup> PayGroup { get; set; }
        public DbSet<PayRollProcessDetails> PayRollProcessDetails { get; set; }
        public DbSet<PaymentCheckout> PaymentCheckout { get; set; }
        public DbSet<RestrictedIp> RestrictedIp { get; set; }
        public DbSet<SavedSearch> SavedSearch { get; set; }
        public DbSet<SelectionRows> SelectionRows { get; set; }
        public DbSet<SkypeUser> SkypeUser { get; set; }
        public DbSet<Support> Support { get; set; }
        public DbSet<UserDataAttachment> UserDataAttachment { get; set; }
        public DbSet<UserDataDesktop> UserDataDesktop { get; set; }
        public DbSet<UserRole> UserRole { get; set; }
        public DbSet<UserSession> UserSession { get; set; }
        public DbSet<UserTaxAuthority> UserTaxAuthority { get; set; }
    }

    public static class CBAExtensions
    {
        /// <summary>
        /// Loads the rows of the query (a filter over the set) into the set's Local collection.
        /// </summary>
        public static Task LoadAsync<T>(this DbSet<T> set, IQueryable<T> query) where T : class
        {
            // Only query is enumerated, so it should be built over a set of the same context. Rows
            // it returns become tracked and appear in that context's Local collections, while an
            // empty result leaves Local as it was.
            return query.LoadAsync();
        }
    }
}
