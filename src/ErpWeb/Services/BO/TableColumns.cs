/*
 * Holds column names as string constants, grouped into one nested static class per table, so code
 * building queries or reading rows can name a column through a compile-time member instead of a
 * literal. Every constant's value equals its own identifier, and nothing here runs. Being const,
 * the values are copied into any calling assembly when it compiles, so an edit here reaches
 * another assembly only after that assembly is rebuilt.
 */
namespace ErpWeb.Services.BO
{
    /// <summary>Column names of the tables, by table, read by DTO.BilledVehicleItemSchedule-Mru.cs.</summary>
    public static class TableColumns
    {
        /// <summary>
        /// Lists the key, the billed vehicle and item keys, an amount for one BillYear and
        /// BillMonth pair, and a posting chart key, followed by the audit columns the other groups
        /// share.
        /// </summary>
        public static class BilledVehicleItemSchedule
        {
            /// <summary>
            /// EntryID opens every group here but GoodsIssuanceAuthorisation, whose members start
            /// at AuthorisationDate.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string BilledVehicleFK = "BilledVehicleFK";
            public const string BilledVehicleItemFK = "BilledVehicleItemFK";
            public const string Amount = "Amount";
            public const string BillYear = "BillYear";
            public const string BillMonth = "BillMonth";
            public const string PostingChartFK = "PostingChartFK";
            public const string Notes = "Notes";
            /// <summary>
            /// CreatedBy through SysRef recur with the same values in almost every group, so SQL
            /// that joins two of these tables must qualify them with a table name or alias to avoid
            /// ambiguous column errors.
            /// </summary>
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            /// <summary>
            /// ComplianceTeamingsController filters on a column of this same name with [IsDeleted]
            /// = 0 when it picks the rows it loads.
            /// </summary>
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
        }

        /// <summary>
        /// Idle periods, each tied through UserDataDesktopFK to a row of the UserDataDesktop group
        /// that follows.
        /// </summary>
        public static class DesktopIdle
        {
            public const string EntryID = "EntryID";
            public const string UserDataDesktopFK = "UserDataDesktopFK";
            /// <summary>
            /// Start and stop are separate columns and no duration column is listed, so any length
            /// of idle time must be worked out by the reader from these two.
            /// </summary>
            public const string IdleTimeStarted = "IdleTimeStarted";
            public const string IdleTimeStopped = "IdleTimeStopped";
            public const string Notes = "Notes";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
        }

        /// <summary>
        /// Links a UserDataFK key to a SystemID value, with the shared audit columns.
        /// </summary>
        public static class UserDataDesktop
        {
            public const string EntryID = "EntryID";
            public const string UserDataFK = "UserDataFK";
            public const string SystemID = "SystemID";
            public const string Notes = "Notes";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
        }

        /// <summary>
        /// Carries a TaxRate per bill item and tax type, and has no Notes column, unlike most of
        /// its neighbours.
        /// </summary>
        public static class BillItemTax
        {
            public const string EntryID = "EntryID";
            public const string BillItemFK = "BillItemFK";
            public const string TaxTypeFK = "TaxTypeFK";
            public const string TaxRate = "TaxRate";
            public const string PostingChartFK = "PostingChartFK";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
        }

        public static class BankTransactionDownload
        {
            public const string EntryID = "EntryID";
            public const string CustomerBankAccountFK = "CustomerBankAccountFK";
            public const string TransDate = "TransDate";
            public const string ValueDate = "ValueDate";
            /// <summary>
            /// Debit and credit amounts and balances are four separate columns, so a reader
            /// handling both sides must read each one.
            /// </summary>
            public const string DebitAmount = "DebitAmount";
            public const string CreditAmount = "CreditAmount";
            public const string DebitBalance = "DebitBalance";
            public const string CreditBalance = "CreditBalance";
            public const string BankNarration = "BankNarration";
            public const string DownloadDate = "DownloadDate";
            public const string Notes = "Notes";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
            /// <summary>
            /// TransReference, BankUniqueID and TransPartyBankAccountFK sit after the audit
            /// columns; member order has no effect, since every column is looked up by name.
            /// </summary>
            public const string TransReference = "TransReference";
            public const string BankUniqueID = "BankUniqueID";
            public const string TransPartyBankAccountFK = "TransPartyBankAccountFK";
        }

        /// <summary>
        /// The widest group: an issuance tied to a goods received note and an authorisation, with
        /// quantity, pricing columns, people, a job and three posting chart keys.
        /// </summary>
        public static class GoodsIssuance
        {
            public const string EntryID = "EntryID";
            public const string GoodsReceivedNotesFK = "GoodsReceivedNotesFK";
            public const string IssuanceDate = "IssuanceDate";
            public const string QuantityIssued = "QuantityIssued";
            /// <summary>
            /// PercentMarkup, PercentDiscount and FixedPrice are only names here; how they combine
            /// into a price is decided wherever the columns are read.
            /// </summary>
            public const string PercentMarkup = "PercentMarkup";
            public const string PercentDiscount = "PercentDiscount";
            public const string FixedPrice = "FixedPrice";
            public const string GoodsIssuanceAuthorisationFK = "GoodsIssuanceAuthorisationFK";
            public const string IssuedTo = "IssuedTo";
            public const string IssuedBy = "IssuedBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string JobFK = "JobFK";
            /// <summary>
            /// Three posting chart keys, one each for cost, markup and discount, so a posting
            /// touches up to three charts.
            /// </summary>
            public const string PostingChartCostFK = "PostingChartCostFK";
            public const string PostingChartMarkupFK = "PostingChartMarkupFK";
            public const string PostingChartDiscountFK = "PostingChartDiscountFK";
            public const string Notes = "Notes";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
            /// <summary>
            /// IssuanceRef and IssuanceCount come after SysRef, like the trailing columns of
            /// BankTransactionDownload.
            /// </summary>
            public const string IssuanceRef = "IssuanceRef";
            public const string IssuanceCount = "IssuanceCount";
        }

        /// <summary>
        /// Quantity and the people who authorised, received and approved an issuance, with the
        /// shared audit columns.
        /// </summary>
        public static class GoodsIssuanceAuthorisation
        {
            public const string AuthorisationDate = "AuthorisationDate";
            public const string QuantityAuthorised = "QuantityAuthorised";
            public const string AuthorisedTo = "AuthorisedTo";
            public const string AuthorisedBy = "AuthorisedBy";
            public const string ApprovedBy = "ApprovedBy";
            public const string Notes = "Notes";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
        }

        public static class GoodsReceivedNotesAttachment
        {
            public const string EntryID = "EntryID";
            /// <summary>
            /// Filename, FileSize and MimeType describe the stored file, and AttachmentType holds
            /// its kind.
            /// </summary>
            public const string Filename = "Filename";
            public const string FileSize = "FileSize";
            public const string MimeType = "MimeType";
            public const string Notes = "Notes";
            public const string AttachmentType = "AttachmentType";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
            public const string SysRef = "SysRef";
        }

        /// <summary>
        /// Lists an IsRequired flag per attachment type and ends at SysRowVersion, with no Notes or
        /// SysRef column.
        /// </summary>
        public static class GoodsReceivedNotesAttachmentType
        {
            public const string EntryID = "EntryID";
            public const string GoodsReceivedNotesAttachmentTypeName = "GoodsReceivedNotesAttachmentTypeName";
            public const string IsRequired = "IsRequired";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
            public const string SysRowVersion = "SysRowVersion";
        }
    }
}
