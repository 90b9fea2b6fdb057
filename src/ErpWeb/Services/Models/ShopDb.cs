using System.Data.Entity;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context over the tables whose rows BusinessLogic.ValidateBeforePost looks up by name (AppState.Shop).
    /// </summary>
    public class ShopDb : DbContext
    {
        public ShopDb() : base(Utils.NewConnection(), true)
        {
        }

        public DbSet<AlertType> AlertTypes { get; set; }

        public DbSet<BankAccountBalance> BankAccountBalances { get; set; }

        public DbSet<BankReconciliation> BankReconciliations { get; set; }

        public DbSet<BankReconcilingItems> BankReconcilingItems { get; set; }

        public DbSet<BiometricIrisProcessing> BiometricIrisProcessings { get; set; }

        public DbSet<CorporateLocation> CorporateLocations { get; set; }

        public DbSet<Currency> Currencies { get; set; }

        public DbSet<Customer> Customers { get; set; }

        public DbSet<DirectLoanPayment> DirectLoanPayments { get; set; }

        public DbSet<DirectLoanPaymentsSchedule> DirectLoanPaymentsSchedules { get; set; }

        public DbSet<DirectLoanRequest> DirectLoanRequests { get; set; }

        public DbSet<GlAccount> GlAccounts { get; set; }

        public DbSet<LocationServiceProvider> LocationServiceProviders { get; set; }

        public DbSet<LocationService> LocationServices { get; set; }

        public DbSet<MoinAccountNumber> MoinAccountNumbers { get; set; }

        public DbSet<NominalLedgerAccount> NominalLedgerAccounts { get; set; }

        public DbSet<NoncorporateLocation> NoncorporateLocations { get; set; }

        public DbSet<ServiceProvider> ServiceProviders { get; set; }

        /// <summary>
        /// The entities' navigation properties have no setter, so EF maps none of them: a [ForeignKey] on a key column names
        /// none. Their [Timestamp] marks a number (SysRowVersion, which the CRUD writes check themselves), not a rowversion.
        /// Their key is EntryID, where they don't say so with [Key].
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Properties().Where(p => p.Name == "EntryID").Configure(p => p.IsKey());
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ForeignKeyPrimitivePropertyAttributeConvention>();
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.TimestampAttributeConvention>();
        }
    }
}
