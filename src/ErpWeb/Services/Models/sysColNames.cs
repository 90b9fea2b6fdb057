/*
 * Holds the column names that row readers use as keys, one const per column, each text equal to
 * its member name. A reader writes sysColNames.TransDate instead of a literal, so a mistyped name
 * fails to compile instead of failing at run time. The class is static with only const members, so
 * nothing is created or shared at run time. EntryID, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn,
 * IsDeleted, SysRowVersion, SysRef and ParentFK also appear in thCol with the same texts.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Column names of the tables, as the DTO readers index the rows by them.
    /// </summary>
    public static class sysColNames
    {
        /// <summary>
        /// Being const, each text is copied into every compiled caller, so after a text changes,
        /// callers in other assemblies keep the old text until they are rebuilt.
        /// </summary>
        public const string AddressLocationFK = "AddressLocationFK";
        public const string AttachmentType = "AttachmentType";
        public const string BillDetailsFK = "BillDetailsFK";
        public const string Buyer = "Buyer";
        /// <summary>
        /// The text is the key a reader looks up, letter for letter, so it has to match the column
        /// exactly as it is spelled, here BuyerBankAcount; SellerBankAcount below follows the same
        /// rule.
        /// </summary>
        public const string BuyerBankAcount = "BuyerBankAcount";
        public const string ChatGroupFK = "ChatGroupFK";
        public const string ClientFK = "ClientFK";
        public const string ConfirmedBy = "ConfirmedBy";
        /// <summary>
        /// CreatedBy, CreatedOn and the other texts that thCol also holds must change in both
        /// classes together, otherwise readers keyed by each class look for different columns.
        /// </summary>
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string CriteriaFK = "CriteriaFK";
        public const string CriteriaName = "CriteriaName";
        public const string CustomerAffectedFK = "CustomerAffectedFK";
        public const string DateAppointed = "DateAppointed";
        public const string DateConfirmed = "DateConfirmed";
        public const string DateExecuted = "DateExecuted";
        public const string DateResolved = "DateResolved";
        public const string DateReviewed = "DateReviewed";
        public const string DateTerminated = "DateTerminated";
        public const string EntryID = "EntryID";
        public const string ExchangeFK = "ExchangeFK";
        public const string ExchangeRef = "ExchangeRef";
        public const string Filename = "Filename";
        public const string FileSize = "FileSize";
        public const string InvoiceFK = "InvoiceFK";
        public const string IsDeleted = "IsDeleted";
        public const string IsNokRequired = "IsNokRequired";
        public const string IsRequired = "IsRequired";
        public const string IssueCategoryFK = "IssueCategoryFK";
        public const string IssueDetails = "IssueDetails";
        public const string IssueSummary = "IssueSummary";
        public const string MimeType = "MimeType";
        public const string Notes = "Notes";
        public const string ParentFK = "ParentFK";
        public const string PayDeductionPercent = "PayDeductionPercent";
        public const string PriorityFK = "PriorityFK";
        public const string ProjectFK = "ProjectFK";
        public const string Quantity = "Quantity";
        public const string QuoteDate = "QuoteDate";
        public const string QuotedPrice = "QuotedPrice";
        public const string RatedBy = "RatedBy";
        public const string RegistrarFK = "RegistrarFK";
        public const string ReportedBy = "ReportedBy";
        public const string ReviewedByFK = "ReviewedByFK";
        public const string Score = "Score";
        public const string Seller = "Seller";
        public const string SellerBankAcount = "SellerBankAcount";
        public const string SplitDate = "SplitDate";
        public const string SplitFactor = "SplitFactor";
        public const string StockBrokerFK = "StockBrokerFK";
        public const string StockBrokerRef = "StockBrokerRef";
        public const string StockSharesBonusFK = "StockSharesBonusFK";
        public const string StockSharesDividendFK = "StockSharesDividendFK";
        public const string StockSharesFK = "StockSharesFK";
        public const string StockSharesSplitFK = "StockSharesSplitFK";
        public const string SupportAttachmentTypeName = "SupportAttachmentTypeName";
        public const string SupportFK = "SupportFK";
        public const string SuspensionTypeName = "SuspensionTypeName";
        public const string SysRef = "SysRef";
        /// <summary>
        /// SysRowVersion and SysRef follow the same rule as every column here: the text must equal
        /// the result set's column name, or a lookup by name finds no column of that name.
        /// </summary>
        public const string SysRowVersion = "SysRowVersion";
        public const string TotalAmount = "TotalAmount";
        public const string TransactionCharges = "TransactionCharges";
        public const string TransDate = "TransDate";
        public const string TransRef = "TransRef";
        public const string UnitPrice = "UnitPrice";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
