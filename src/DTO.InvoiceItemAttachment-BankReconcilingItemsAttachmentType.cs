using System;
using System.Web;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
	{			
        public static List<InvoiceItemAttachment> InvoiceItemAttachment(SqlDataReader rdr)
        {
            // The using block disposes the reader even when it is null, because C# skips Dispose
            // on a null resource. The reader is always closed when this method returns, so callers
            // must not read from it again.
            using (rdr)
            {
                // A null reader gives null, not an empty list. Callers have to tell "no reader"
                // (null) apart from "no rows" (an empty list).
                if (rdr == null) return null;
                List<InvoiceItemAttachment> s = new List<InvoiceItemAttachment>();
                // The row indexer rdr["..."] throws IndexOutOfRangeException if the query does not
                // return a column by that name. Every column named below must be in the SELECT,
                // even the ones read into nullable properties.
                while (rdr.Read())
                {
                    // Key columns read with a default of 0 (EntryID, InvoiceItemFK) turn a
                    // database NULL into 0, so a 0 here can mean either a missing value or a real
                    // zero. Nullable properties keep NULL as null instead.
                    InvoiceItemAttachment ba = new InvoiceItemAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceItemFK = Utils.GetDBInt32(rdr["InvoiceItemFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Rows are added in the order the reader returns them. Any ordering comes from
                    // the query's ORDER BY.
                    s.Add(ba);                    
                }
                return s;
            }
        }

		


        /// <summary>
        /// The async loader awaits Utils.W for the query result and hands it to the reader overload
        /// below, which maps it and closes it.
        /// </summary>
        public static async Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType
            (string sql)
        {
            return InvoiceItemAttachmentType(await Utils.V(sql));
        }
		
		
		
        /// <summary>
        /// The synchronous twin of the async loader above. It passes the result of Utils.W(sql)
        /// straight to the reader overload.
        /// </summary>
        public static List<InvoiceItemAttachmentType> InvoiceItemAttachmentType_X
            (string sql)
        {
            return InvoiceItemAttachmentType(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps each row to an InvoiceItemAttachmentType. Returns null for a null reader, or an
        /// empty list when there are no rows.
        /// </summary>
        public static List<InvoiceItemAttachmentType> InvoiceItemAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceItemAttachmentType> s = new List<InvoiceItemAttachmentType>();
                while (rdr.Read())
                {
                    InvoiceItemAttachmentType ba = new InvoiceItemAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceItemAttachmentTypeName = Utils.GetDBString(rdr["InvoiceItemAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		

        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory
            (string sql)
        {
            return InvoiceItemCategory(await Utils.V(sql));
        }
		
		
		
        public static List<InvoiceItemCategory> InvoiceItemCategory_X
            (string sql)
        {
            return InvoiceItemCategory(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps category rows. ParentFK stays null for a row with no parent, so a root category can
        /// be told apart from one whose parent id is 0.
        /// </summary>
        public static List<InvoiceItemCategory> InvoiceItemCategory(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceItemCategory> s = new List<InvoiceItemCategory>();
                while (rdr.Read())
                {
                    InvoiceItemCategory ba = new InvoiceItemCategory()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CategoryName = Utils.GetDBString(rdr["CategoryName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"])
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
		
		
		
        public static async Task<List<LicensedActivityRate>> LicensedActivityRate
            (string sql)
        {
            return LicensedActivityRate(await Utils.V(sql));
        }
		
		
		
        public static List<LicensedActivityRate> LicensedActivityRate_X
            (string sql)
        {
            return LicensedActivityRate(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps fee rate rows. LicenseFee defaults to 0.00m when NULL, so a NULL fee reads the same
        /// as a fee of zero. EndDate stays nullable, so a rate without an end date keeps null
        /// rather than getting a sentinel date.
        /// </summary>
        public static List<LicensedActivityRate> LicensedActivityRate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<LicensedActivityRate> s = new List<LicensedActivityRate>();
                while (rdr.Read())
                {
                    LicensedActivityRate ba = new LicensedActivityRate()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        LicensedActivityTypeFK = Utils.GetDBInt32(rdr["LicensedActivityTypeFK"], 0),
                        LicenseFee = Utils.GetDBDecimal(rdr["LicenseFee"], 0.00m),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        FeeFrequencyFK = Utils.GetDBInt32(rdr["FeeFrequencyFK"], 0),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        RevenueFK = Utils.GetDBInt32(rdr["RevenueFK"], 0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        LicenseIssuerFK = Utils.GetDBInt32Null(rdr["LicenseIssuerFK"])
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
				
		
        public static async Task<List<AlertType>> AlertType
            (string sql)
        {
            return AlertType(await Utils.V(sql));
        }
		
		
		
        public static List<AlertType> AlertType_X
            (string sql)
        {
            return AlertType(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps alert type rows. Only the audit columns and the name are read.
        /// </summary>
        public static List<AlertType> AlertType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<AlertType> s = new List<AlertType>();
                while (rdr.Read())
                {
                    AlertType ba = new AlertType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AlertTypeName = Utils.GetDBString(rdr["AlertTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
		 
		
        public static async Task<List<BankAccountBalanceAttachment>> BankAccountBalanceAttachment
            (string sql)
        {
            return BankAccountBalanceAttachment(await Utils.V(sql));
        }
		
		
		
        public static List<BankAccountBalanceAttachment> BankAccountBalanceAttachment_X
            (string sql)
        {
            return BankAccountBalanceAttachment(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Same attachment layout as InvoiceItemAttachment, keyed by BankAccountBalanceFK instead.
        /// </summary>
        public static List<BankAccountBalanceAttachment> BankAccountBalanceAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BankAccountBalanceAttachment> s = new List<BankAccountBalanceAttachment>();
                while (rdr.Read())
                {
                    BankAccountBalanceAttachment ba = new BankAccountBalanceAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankAccountBalanceFK = Utils.GetDBInt32(rdr["BankAccountBalanceFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		

        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType
            (string sql)
        {
            return BankAccountBalanceAttachmentType(await Utils.V(sql));
        }
		
		
		
        public static List<BankAccountBalanceAttachmentType> BankAccountBalanceAttachmentType_X
            (string sql)
        {
            return BankAccountBalanceAttachmentType(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps bank balance attachment types. IsRequired defaults to false when the column is
        /// NULL.
        /// </summary>
        public static List<BankAccountBalanceAttachmentType> BankAccountBalanceAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BankAccountBalanceAttachmentType> s = new List<BankAccountBalanceAttachmentType>();
                while (rdr.Read())
                {
                    BankAccountBalanceAttachmentType ba = new BankAccountBalanceAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankAccountBalanceAttachmentTypeName = Utils.GetDBString(rdr["BankAccountBalanceAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
				
		
        public static async Task<List<BankReconciliation>> BankReconciliation
            (string sql)
        {
            return BankReconciliation(await Utils.V(sql));
        }
		
		
		
        public static List<BankReconciliation> BankReconciliation_X
            (string sql)
        {
            return BankReconciliation(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps reconciliation rows. ReconciliationDate uses the non-nullable date reader, while
        /// DateCompleted stays null until it is set.
        /// </summary>
        public static List<BankReconciliation> BankReconciliation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BankReconciliation> s = new List<BankReconciliation>();
                while (rdr.Read())
                {
                    BankReconciliation ba = new BankReconciliation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankAccountBalanceFK = Utils.GetDBInt32(rdr["BankAccountBalanceFK"], 0),
                        ReconciliationDate = Utils.GetDBDateTime(rdr["ReconciliationDate"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        ReconciledBy = Utils.GetDBInt32Null(rdr["ReconciledBy"]),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
		
			
		
        #if REPEAT // built in DTO.BankReconcilingItems-BiometricFingerAttachmentType.cs
        public static async Task<List<BankReconcilingItems>> BankReconcilingItems
            (string sql)
        {
            return BankReconcilingItems(await Utils.V(sql));
        }
        #endif
		
		
		
        public static List<BankReconcilingItems> BankReconcilingItems_X
            (string sql)
        {
            return BankReconcilingItems(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Maps reconciling item rows. Amount falls back to 0.00m on NULL. The flag columns
        /// (IsDebitItem, IsUnpresentedCheque, IsUnclearedItem, IsOurError, IsBankError) each fall
        /// back to false on NULL, so a NULL flag reads the same as an explicit false.
        /// </summary>
        public static List<BankReconcilingItems> BankReconcilingItems(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BankReconcilingItems> s = new List<BankReconcilingItems>();
                while (rdr.Read())
                {
                    BankReconcilingItems ba = new BankReconcilingItems()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankReconciliationFK = Utils.GetDBInt32(rdr["BankReconciliationFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0.00m),
                        IsDebitItem = Utils.GetDBBool(rdr["IsDebitItem"], false),
                        IsUnpresentedCheque = Utils.GetDBBool(rdr["IsUnpresentedCheque"], false),
                        IsUnclearedItem = Utils.GetDBBool(rdr["IsUnclearedItem"], false),
                        IsOurError = Utils.GetDBBool(rdr["IsOurError"], false),
                        IsBankError = Utils.GetDBBool(rdr["IsBankError"], false),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        DrBankBalanceAfterResolution = Utils.GetDBDecimalNull(rdr["DrBankBalanceAfterResolution"], 0.00m),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DebitBankAccountFK = Utils.GetDBInt32Null(rdr["DebitBankAccountFK"]),
                        CreditBankAccountFK = Utils.GetDBInt32Null(rdr["CreditBankAccountFK"]),
                        CrBankBalanceAfterResolution = Utils.GetDBDecimalNull(rdr["CrBankBalanceAfterResolution"], 0.00m),
                        BankConfirmationDate = Utils.GetDBDateTimeNull(rdr["BankConfirmationDate"]),
                        ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
                        Eid = Utils.GetDBInt32Null(rdr["Eid"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"])
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
				
		
        public static async Task<List<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachment
            (string sql)
        {
            return BankReconcilingItemsAttachment(await Utils.V(sql));
        }
		
		
		
        public static List<BankReconcilingItemsAttachment> BankReconcilingItemsAttachment_X
            (string sql)
        {
            return BankReconcilingItemsAttachment(Utils.W(sql));
        }
		
		
		
        /// <summary>
        /// Same attachment layout as the other attachment mappers, keyed by BankReconcilingItemsFK.
        /// </summary>
        public static List<BankReconcilingItemsAttachment> BankReconcilingItemsAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BankReconcilingItemsAttachment> s = new List<BankReconcilingItemsAttachment>();
                while (rdr.Read())
                {
                    BankReconcilingItemsAttachment ba = new BankReconcilingItemsAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankReconcilingItemsFK = Utils.GetDBInt32(rdr["BankReconcilingItemsFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);                    
                }
                return s;
            }
        }

		
				
		
        /// <summary>
        /// The async loader for reconciling item attachment types. It awaits Utils.W and passes the
        /// result to a BankReconcilingItemsAttachmentType reader overload of the same name.
        /// </summary>
        public static async Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType
            (string sql)
        {
            return BankReconcilingItemsAttachmentType(await Utils.V(sql));
        }		
	}
}
