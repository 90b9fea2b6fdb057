using System.Data.Entity;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context over the tables whose rows PlayList, PickupProduct, ChatUserAttachmentType and InvoiceBatch read as their children.
    /// </summary>
    public class ErpDb : DbContext
    {
        public ErpDb()
        {
        }

        public ErpDb(string nameOrConnectionString) : base(nameOrConnectionString)
        {
        }

        public DbSet<VideoPlayList> VideoPlayListPlayListFKs { get; set; }

        public DbSet<PollQuestion> PollQuestions { get; set; }

        public DbSet<BankDeposit> BankDeposits { get; set; }

        public DbSet<BankPayment> BankPayments { get; set; }

        public DbSet<InvoiceAdvancePayment> InvoiceAdvancePayments { get; set; }

        public DbSet<InvoicePayment> InvoicePayments { get; set; }

        public DbSet<InvoiceTaxDeducted> InvoiceTaxDeducteds { get; set; }

        public DbSet<InvoiceTaxIncluded> InvoiceTaxIncludeds { get; set; }
    }
}
