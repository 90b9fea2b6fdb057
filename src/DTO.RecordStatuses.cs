namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>The states of a record (CRUD.RelatedTransactionType-TaxIdVerificationLog.cs).</summary>
        public enum RecordStatuses
        {
            Active
        }
    }
}
