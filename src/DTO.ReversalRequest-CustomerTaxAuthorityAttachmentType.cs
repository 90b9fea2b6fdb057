using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data.Common;
using static ErpWeb.Services.MyCode.Utils;
using S = ErpWeb.Services.Models;
using L = ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region ReversalRequest  

        /// <summary>
        /// Async entry point: awaits W(sql) and maps the reader it yields. The caller gets the same
        /// list, or the same null, as the reader overload returns.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<S.ReversalRequest>> ReversalRequest(string sql)
        {
            return ReversalRequest(await V(sql));
        }
        #endif
        /// <summary>
        /// Blocking twin of the async overload. It passes W(sql) to the reader overload without
        /// awaiting, and returns the same list or null.
        /// </summary>
        public static List<S.ReversalRequest> ReversalRequest_X(string sql)
        {
            return ReversalRequest(W(sql));
        }

        /// <summary>
        /// Reads every row of the reader into a new list, in the order the reader returns them.
        /// Columns are looked up by name, so the query may return them in any order, but each named
        /// column must be present or the indexer throws. The reader is disposed on every exit path,
        /// including a throw partway through, so callers must not use it afterwards.
        /// </summary>
        public static List<S.ReversalRequest> ReversalRequest(SqlDataReader rdr)
        {
            // A using block accepts a null reader and simply skips disposal, so the null test
            // below can sit inside it.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers must tell "no
                // reader" (null) apart from "no rows" (empty list).
                if (rdr == null) return null;
                List<S.ReversalRequest> model = new List<S.ReversalRequest>();
                // A query that returns no rows leaves the loop at once and returns an empty list.
                while (rdr.Read())
                {
                    S.ReversalRequest md = new S.ReversalRequest
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        BankTransactionFK       = GetDBInt32      (rdr["BankTransactionFK"],        0),
                        RequestedBy             = GetDBInt32Null  (rdr["RequestedBy"]),
                        RequestNotes            = GetDBString   (rdr["RequestNotes"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region ReversalRequestAttachment  

        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<S.ReversalRequestAttachment>> ReversalRequestAttachment(string sql)
        {
            return ReversalRequestAttachment(await V(sql));
        }
        #endif
        public static List<S.ReversalRequestAttachment> ReversalRequestAttachment_X(string sql)
        {
            return ReversalRequestAttachment(W(sql));
        }

        /// <summary>
        /// Same mapping pattern as ReversalRequest, for attachment rows. A null reader gives null,
        /// no rows give an empty list, and the reader is disposed on return.
        /// </summary>
        public static List<S.ReversalRequestAttachment> ReversalRequestAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null here means no reader was supplied, which is distinct from an empty result.
                if (rdr == null) return null;
                List<S.ReversalRequestAttachment> model = new List<S.ReversalRequestAttachment>();
                while (rdr.Read())
                {
                    S.ReversalRequestAttachment md = new S.ReversalRequestAttachment
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        ReversalRequestFK       = GetDBInt32      (rdr["ReversalRequestFK"],        0),
                        Filename                = GetDBString   (rdr["Filename"]),
                        FileSize                = GetDBInt32Null  (rdr["FileSize"]),
                        MimeType                = GetDBString   (rdr["MimeType"]),
                        Notes                   = GetDBString   (rdr["Notes"]),
                        AttachmentType          = GetDBInt32Null  (rdr["AttachmentType"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region ReversalRequestAttachmentType  

        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<S.ReversalRequestAttachmentType>> ReversalRequestAttachmentType(string sql)
        {
            return ReversalRequestAttachmentType(await V(sql));
        }
        #endif
        public static List<S.ReversalRequestAttachmentType> ReversalRequestAttachmentType_X(string sql)
        {
            return ReversalRequestAttachmentType(W(sql));
        }

        /// <summary>
        /// Attachment type rows read no SysRef column, so a query feeding this overload does not
        /// need to select one. Every other column named below must be present.
        /// </summary>
        public static List<S.ReversalRequestAttachmentType> ReversalRequestAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null in, null out; an empty result still gives an empty list.
                if (rdr == null) return null;
                List<S.ReversalRequestAttachmentType> model = new List<S.ReversalRequestAttachmentType>();
                while (rdr.Read())
                {
                    S.ReversalRequestAttachmentType md = new S.ReversalRequestAttachmentType
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        ReversalRequestAttachmentTypeName = GetDBString (rdr["ReversalRequestAttachmentTypeName"]),
                        IsRequired              = GetDBBool     (rdr["IsRequired"], false),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0)
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region ReversalRequestProcessing  

        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<S.ReversalRequestProcessing>> ReversalRequestProcessing(string sql)
        {
            return ReversalRequestProcessing(await V(sql));
        }
        #endif
        public static List<S.ReversalRequestProcessing> ReversalRequestProcessing_X(string sql)
        {
            return ReversalRequestProcessing(W(sql));
        }

        /// <summary>
        /// Maps processing steps. DateStarted goes through the non-nullable date helper, unlike
        /// DateCompleted, so the query must return it as a date column.
        /// </summary>
        public static List<S.ReversalRequestProcessing> ReversalRequestProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader means null result, not an empty list.
                if (rdr == null) return null;
                List<S.ReversalRequestProcessing> model = new List<S.ReversalRequestProcessing>();
                while (rdr.Read())
                {
                    S.ReversalRequestProcessing md = new S.ReversalRequestProcessing
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        ReversalRequestFK       = GetDBInt32      (rdr["ReversalRequestFK"],        0),
                        ReversalRequestProcessingActionFK = GetDBInt32 (rdr["ReversalRequestProcessingActionFK"], 0),
                        ActionBy                = GetDBInt32      (rdr["ActionBy"],                0),
                        DateStarted             = GetDBDateTime (rdr["DateStarted"]),
                        DateCompleted           = GetDBDateTimeNull (rdr["DateCompleted"]),
                        Notes                   = GetDBString   (rdr["Notes"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region ReversalRequestProcessingAction  

        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<S.ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string sql)
        {
            return ReversalRequestProcessingAction(await V(sql));
        }
        #endif
        public static List<S.ReversalRequestProcessingAction> ReversalRequestProcessingAction_X(string sql)
        {
            return ReversalRequestProcessingAction(W(sql));
        }

        /// <summary>
        /// Maps processing action rows. SortOrder is read as a string, so any ordering on it
        /// follows text comparison, not numbers. For example, "10" sorts before "9".
        /// </summary>
        public static List<S.ReversalRequestProcessingAction> ReversalRequestProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null in, null out; no rows gives an empty list.
                if (rdr == null) return null;
                List<S.ReversalRequestProcessingAction> model = new List<S.ReversalRequestProcessingAction>();
                while (rdr.Read())
                {
                    S.ReversalRequestProcessingAction md = new S.ReversalRequestProcessingAction
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        ProcessingActionFK      = GetDBInt32      (rdr["ProcessingActionFK"],        0),
                        ParentFK                = GetDBInt32Null  (rdr["ParentFK"]),
                        ActionBy                = GetDBInt32      (rdr["ActionBy"],                0),
                        ActionRequired          = GetDBString   (rdr["ActionRequired"]),
                        ExpectedDuration        = GetDBInt32      (rdr["ExpectedDuration"],        0),
                        DurationUnit            = GetDBInt32      (rdr["DurationUnit"],            0),
                        SortOrder               = GetDBString   (rdr["SortOrder"]),
                        IsRequired              = GetDBBool     (rdr["IsRequired"], false),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region ApplicationSubmittedProcessingException  

        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<S.ApplicationSubmittedProcessingException>> ApplicationSubmittedProcessingException(string sql)
        {
            return ApplicationSubmittedProcessingException(await V(sql));
        }
        #endif
        public static List<S.ApplicationSubmittedProcessingException> ApplicationSubmittedProcessingException_X(string sql)
        {
            return ApplicationSubmittedProcessingException(W(sql));
        }

        /// <summary>
        /// Maps processing exceptions. DateRaised is read as a required date, while DateResolved
        /// may be null for an exception still open.
        /// </summary>
        public static List<S.ApplicationSubmittedProcessingException> ApplicationSubmittedProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result gives an empty list.
                if (rdr == null) return null;
                List<S.ApplicationSubmittedProcessingException> model = new List<S.ApplicationSubmittedProcessingException>();
                while (rdr.Read())
                {
                    S.ApplicationSubmittedProcessingException md = new S.ApplicationSubmittedProcessingException
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        ApplicationSubmittedFK  = GetDBInt32      (rdr["ApplicationSubmittedFK"],        0),
                        ExceptionTypeFK         = GetDBInt32      (rdr["ExceptionTypeFK"],        0),
                        DateRaised              = GetDBDateTime (rdr["DateRaised"]),
                        DateResolved            = GetDBDateTimeNull (rdr["DateResolved"]),
                        ExceptionNotes          = GetDBString   (rdr["ExceptionNotes"]),
                        ResolutionNotes         = GetDBString   (rdr["ResolutionNotes"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region BilledStockItem  

        public static async Task<List<S.BilledStockItem>> BilledStockItem(string sql)
        {
            return BilledStockItem(await V(sql));
        }
        public static List<S.BilledStockItem> BilledStockItem_X(string sql)
        {
            return BilledStockItem(W(sql));
        }

        /// <summary>
        /// Maps billed stock items. Each amount and percent column is passed to the nullable
        /// decimal helper together with a 0 argument. DateStarted is read as a required date, while
        /// DateStopped may be null.
        /// </summary>
        public static List<S.BilledStockItem> BilledStockItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null, not an empty list.
                if (rdr == null) return null;
                List<S.BilledStockItem> model = new List<S.BilledStockItem>();
                while (rdr.Read())
                {
                    S.BilledStockItem md = new S.BilledStockItem
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        ItemName                = GetDBString   (rdr["ItemName"]),
                        ParentFK                = GetDBInt32Null  (rdr["ParentFK"]),
                        BilledCustomerClassFK   = GetDBInt32      (rdr["BilledCustomerClassFK"],        0),
                        BillGroupFK             = GetDBInt32      (rdr["BillGroupFK"],        0),
                        InvoiceItemFK           = GetDBInt32      (rdr["InvoiceItemFK"],        0),
                        DateStarted             = GetDBDateTime (rdr["DateStarted"]),
                        DateStopped             = GetDBDateTimeNull (rdr["DateStopped"]),
                        FixedAmount             = GetDBDecimalNull(rdr["FixedAmount"], 0),
                        MinAmount               = GetDBDecimalNull(rdr["MinAmount"], 0),
                        MaxAmount               = GetDBDecimalNull(rdr["MaxAmount"], 0),
                        CurrencyFK              = GetDBInt32Null  (rdr["CurrencyFK"]),
                        ParentPercent           = GetDBDecimalNull(rdr["ParentPercent"], 0),
                        PricePerUnit            = GetDBDecimalNull(rdr["PricePerUnit"], 0),
                        UnitsOfMeasureFK        = GetDBInt32Null  (rdr["UnitsOfMeasureFK"]),
                        IsDeduction             = GetDBBool     (rdr["IsDeduction"], false),
                        PostingChartFK          = GetDBInt32Null  (rdr["PostingChartFK"]),
                        Notes                   = GetDBString   (rdr["Notes"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region CustomerIdentification  

        public static async Task<List<S.CustomerIdentification>> CustomerIdentification(string sql)
        {
            return CustomerIdentification(await V(sql));
        }
        public static List<S.CustomerIdentification> CustomerIdentification_X(string sql)
        {
            return CustomerIdentification(W(sql));
        }

        /// <summary>
        /// Maps identification documents. ParentFK and the two corporate keys come after SysRef
        /// here, but because columns are read by name, the select order does not matter.
        /// </summary>
        public static List<S.CustomerIdentification> CustomerIdentification(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null) return null;
                List<S.CustomerIdentification> model = new List<S.CustomerIdentification>();
                while (rdr.Read())
                {
                    S.CustomerIdentification md = new S.CustomerIdentification
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        IdentificationTypeFK    = GetDBInt32      (rdr["IdentificationTypeFK"],        0),
                        IdentificationNumber    = GetDBString   (rdr["IdentificationNumber"]),
                        BearerName              = GetDBString   (rdr["BearerName"]),
                        IssuedDate              = GetDBDateTimeNull (rdr["IssuedDate"]),
                        ExpiryDate              = GetDBDateTimeNull (rdr["ExpiryDate"]),
                        Emails                  = GetDBString   (rdr["Emails"]),
                        Phones                  = GetDBString   (rdr["Phones"]),
                        AddressLocation         = GetDBString   (rdr["AddressLocation"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"]),
                        ParentFK                = GetDBInt32Null  (rdr["ParentFK"]),
                        CorporateFK             = GetDBInt32Null  (rdr["CorporateFK"]),
                        NoncorporateFK          = GetDBInt32Null  (rdr["NoncorporateFK"]),
                        VerifiedBy              = GetDBInt32Null  (rdr["VerifiedBy"]),
                        DateVerified            = GetDBDateTimeNull (rdr["DateVerified"]),
                        VerificationRef         = GetDBString   (rdr["VerificationRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region CustomerTaxAuthorityAttachment  

        public static async Task<List<S.CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachment(string sql)
        {
            return CustomerTaxAuthorityAttachment(await V(sql));
        }
        public static List<S.CustomerTaxAuthorityAttachment> CustomerTaxAuthorityAttachment_X(string sql)
        {
            return CustomerTaxAuthorityAttachment(W(sql));
        }

        /// <summary>
        /// Same column set as ReversalRequestAttachment, except the owning key is
        /// CustomerTaxAuthorityFK, so the query must select that column.
        /// </summary>
        public static List<S.CustomerTaxAuthorityAttachment> CustomerTaxAuthorityAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result gives an empty list.
                if (rdr == null) return null;
                List<S.CustomerTaxAuthorityAttachment> model = new List<S.CustomerTaxAuthorityAttachment>();
                while (rdr.Read())
                {
                    S.CustomerTaxAuthorityAttachment md = new S.CustomerTaxAuthorityAttachment
                    {
                        EntryID                 = GetDBInt32    (rdr["EntryID"],                0),
                        CustomerTaxAuthorityFK  = GetDBInt32      (rdr["CustomerTaxAuthorityFK"],        0),
                        Filename                = GetDBString   (rdr["Filename"]),
                        FileSize                = GetDBInt32Null  (rdr["FileSize"]),
                        MimeType                = GetDBString   (rdr["MimeType"]),
                        Notes                   = GetDBString   (rdr["Notes"]),
                        AttachmentType          = GetDBInt32Null  (rdr["AttachmentType"]),
                        CreatedBy               = GetDBInt32Null  (rdr["CreatedBy"]),
                        CreatedOn               = GetDBDateTimeNull (rdr["CreatedOn"]),
                        UpdatedBy               = GetDBInt32Null  (rdr["UpdatedBy"]),
                        UpdatedOn               = GetDBDateTimeNull (rdr["UpdatedOn"]),
                        IsDeleted               = GetDBBool     (rdr["IsDeleted"], false),
                        SysRowVersion           = GetDBInt64    (rdr["SysRowVersion"], 0),
                        SysRef                  = GetDBString   (rdr["SysRef"])
                    };
                    model.Add(md);
                }
                return model;
            }
        }
        #endregion
        #region CustomerTaxAuthorityAttachmentType  

        /// <summary>
        /// Async entry point: awaits W(sql) and passes the result to the same-named overload.
        /// </summary>
        public static async Task<List<S.CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType(string sql)
        {
            return CustomerTaxAuthorityAttachmentType(await V(sql));
        }
        /// <summary>
        /// Blocking twin: passes W(sql) straight to the same-named overload without awaiting.
        /// </summary>
        public static List<S.CustomerTaxAuthorityAttachmentType> CustomerTaxAuthorityAttachmentType_X(string sql)
        {
            return CustomerTaxAuthorityAttachmentType(W(sql));
        }
		
		#endregion

    }
}
