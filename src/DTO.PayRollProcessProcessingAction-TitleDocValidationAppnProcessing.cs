using System.Data.SqlClient;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Mvc;
using System.Collections.Generic;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every remaining row of the reader into a new list. The reader is disposed on
        /// return, so the caller must not read from it afterwards. A null reader gives null, and a
        /// reader with no rows gives an empty list, so callers can tell the two apart.
        /// </summary>
        public static List<PayRollProcessProcessingAction> PayRollProcessProcessingAction(SqlDataReader rdr)
        {
            // The using block comes before the null check. This is legal because a using block on
            // a null reference skips Dispose, and it means any non-null reader is closed even if a
            // column lookup throws partway through.
            using (rdr)
            {
                // Null here is distinct from "no rows". Returning an empty list instead would hide
                // that the query produced no reader.
                if (rdr == null) return null;
                List<PayRollProcessProcessingAction> records = new List<PayRollProcessProcessingAction>();
                // Each Read moves forward only, so rows come back in the order the query returned
                // them. Sorting has to be done in the SQL.
                while (rdr.Read())
                {
                    // Every name indexed below must be a column in the result set. SqlDataReader's
                    // string indexer throws IndexOutOfRangeException for a missing name, and the
                    // reader is then disposed with no partial list returned.
                    PayRollProcessProcessingAction record = new PayRollProcessProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),				
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),				
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),				
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),				
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),				
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),				
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),				
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Declared async but contains no await, so the whole query and mapping run synchronously
        /// on the caller's thread before the task is returned. The compiler raises a warning for
        /// this shape.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<PayRollProcessProcessingException>> PayRollProcessProcessingException(string sql)
        {
            return PayRollProcessProcessingException(Utils.W(sql));
        }
        #endif
        /// <summary>
        /// Same result as the async overload, for callers that cannot await.
        /// </summary>
        public static List<PayRollProcessProcessingException> PayRollProcessProcessingException_X(string sql)
        {
            return PayRollProcessProcessingException(Utils.W(sql));
        }

        /// <summary>
        /// Same contract as the other reader mappers: null in gives null out, no rows gives an
        /// empty list, and the reader is always disposed.
        /// </summary>
        public static List<PayRollProcessProcessingException> PayRollProcessProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PayRollProcessProcessingException> records = new List<PayRollProcessProcessingException>();
                while (rdr.Read())
                {
                    // DateRaised uses the non-nullable date helper while DateResolved uses the
                    // nullable one. An unresolved exception is expected to carry no resolution
                    // date.
                    PayRollProcessProcessingException record = new PayRollProcessProcessingException
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"], 0),				
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),				
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),				
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),				
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),				
                        ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<BankAccountGroup>> BankAccountGroup(string sql)
        {
            return BankAccountGroup(Utils.W(sql));
        }
        #endif
        public static List<BankAccountGroup> BankAccountGroup_X(string sql)
        {
            return BankAccountGroup(Utils.W(sql));
        }

        /// <summary>
        /// ParentFK is read as nullable, so a group without a parent stays null rather than 0. Code
        /// that walks the hierarchy should treat null as the root.
        /// </summary>
        public static List<BankAccountGroup> BankAccountGroup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BankAccountGroup> records = new List<BankAccountGroup>();
                while (rdr.Read())
                {
                    BankAccountGroup record = new BankAccountGroup
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),				
                        BankAccountGroupName = Utils.GetDBString(rdr["BankAccountGroupName"], ""),				
                        Notes = Utils.GetDBString(rdr["Notes"], ""),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<CustomerBankAccountGroup>> CustomerBankAccountGroup(string sql)
        {
            return CustomerBankAccountGroup(Utils.W(sql));
        }
        #endif
        public static List<CustomerBankAccountGroup> CustomerBankAccountGroup_X(string sql)
        {
            return CustomerBankAccountGroup(Utils.W(sql));
        }

        /// <summary>
        /// Each row links one customer bank account to one bank account group. Both keys are
        /// required ints here.
        /// </summary>
        public static List<CustomerBankAccountGroup> CustomerBankAccountGroup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CustomerBankAccountGroup> records = new List<CustomerBankAccountGroup>();
                while (rdr.Read())
                {
                    CustomerBankAccountGroup record = new CustomerBankAccountGroup
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),				
                        BankAccountGroupFK = Utils.GetDBInt32(rdr["BankAccountGroupFK"], 0),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<AutoSweepSetup>> AutoSweepSetup(string sql)
        {
            return AutoSweepSetup(Utils.W(sql));
        }
        #endif
        public static List<AutoSweepSetup> AutoSweepSetup_X(string sql)
        {
            return AutoSweepSetup(Utils.W(sql));
        }

        /// <summary>
        /// The column set read here must match the SELECT that produced the reader. Adding a column
        /// to this mapping without adding it to the query makes every call throw.
        /// </summary>
        public static List<AutoSweepSetup> AutoSweepSetup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<AutoSweepSetup> records = new List<AutoSweepSetup>();
                while (rdr.Read())
                {
                    // The fixed amount and the percentage are both read as nullable decimals, so a
                    // setup can carry either one. Each call passes 0 as the second argument to the
                    // helper. EndDate is nullable, while StartDate always maps to a value.
                    AutoSweepSetup record = new AutoSweepSetup
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),				
                        DebitAccount = Utils.GetDBInt32(rdr["DebitAccount"], 0),				
                        CreditAccount = Utils.GetDBInt32(rdr["CreditAccount"], 0),				
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),				
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),				
                        FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0),				
                        SweepFixedAmount = Utils.GetDBDecimalNull(rdr["SweepFixedAmount"], 0),				
                        SweepPercentBalance = Utils.GetDBDecimalNull(rdr["SweepPercentBalance"], 0),				
                        Narration = Utils.GetDBString(rdr["Narration"], ""),				
                        PaymentGatewayFK = Utils.GetDBInt32Null(rdr["PaymentGatewayFK"]),				
                        LastProcessedDate = Utils.GetDBDateTimeNull(rdr["LastProcessedDate"]),				
                        LastProcessedOk = Utils.GetDBBool(rdr["LastProcessedOk"], false),				
                        Reference = Utils.GetDBString(rdr["Reference"], ""),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<PaymentGatewayRedirect>> PaymentGatewayRedirect(string sql)
        {
            return PaymentGatewayRedirect(Utils.W(sql));
        }
        #endif
        public static List<PaymentGatewayRedirect> PaymentGatewayRedirect_X(string sql)
        {
            return PaymentGatewayRedirect(Utils.W(sql));
        }

        /// <summary>
        /// Reads stored redirect records. Text columns fall back to the empty-string argument, so
        /// callers checking RedirectUrl should test for empty as well as null.
        /// </summary>
        public static List<PaymentGatewayRedirect> PaymentGatewayRedirect(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PaymentGatewayRedirect> records = new List<PaymentGatewayRedirect>();
                while (rdr.Read())
                {
                    PaymentGatewayRedirect record = new PaymentGatewayRedirect
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        PaymentGatewayFK = Utils.GetDBInt32(rdr["PaymentGatewayFK"], 0),				
                        TransactionRef = Utils.GetDBString(rdr["TransactionRef"], ""),				
                        Clientname = Utils.GetDBString(rdr["Clientname"], ""),				
                        RedirectUrl = Utils.GetDBString(rdr["RedirectUrl"], ""),				
                        Notes = Utils.GetDBString(rdr["Notes"], ""),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> OwnershipTitleType(string sql)
        {
            return OwnershipTitleType(Utils.W(sql));
        }
        #endif
        public static List<OwnershipTitleType> OwnershipTitleType_X(string sql)
        {
            return OwnershipTitleType(Utils.W(sql));
        }

        /// <summary>
        /// Unlike most mappers in this class, this one does not read SysRef. A query for this type
        /// may omit that column without throwing.
        /// </summary>
        public static List<OwnershipTitleType> OwnershipTitleType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<OwnershipTitleType> records = new List<OwnershipTitleType>();
                while (rdr.Read())
                {
                    OwnershipTitleType record = new OwnershipTitleType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        OwnershipTitleTypeName = Utils.GetDBString(rdr["OwnershipTitleTypeName"], ""),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppn>> TitleDocValidationAppn(string sql)
        {
            return TitleDocValidationAppn(Utils.W(sql));
        }
        #endif
        public static List<TitleDocValidationAppn> TitleDocValidationAppn_X(string sql)
        {
            return TitleDocValidationAppn(Utils.W(sql));
        }

        /// <summary>
        /// DateSubmitted is read as non-nullable, while DateCompleted and BillDetailsFK are
        /// nullable. An application still in progress has no completion date and may have no bill.
        /// </summary>
        public static List<TitleDocValidationAppn> TitleDocValidationAppn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TitleDocValidationAppn> records = new List<TitleDocValidationAppn>();
                while (rdr.Read())
                {
                    TitleDocValidationAppn record = new TitleDocValidationAppn
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),				
                        ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"], 0),				
                        DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"]),				
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),				
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),				
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachment(string sql)
        {
            return TitleDocValidationAppnAttachment(Utils.W(sql));
        }
        #endif
        public static List<TitleDocValidationAppnAttachment> TitleDocValidationAppnAttachment_X(string sql)
        {
            return TitleDocValidationAppnAttachment(Utils.W(sql));
        }

        /// <summary>
        /// FileSize and AttachmentType are nullable, so an attachment row may lack both. Any size
        /// check must handle null before comparing.
        /// </summary>
        public static List<TitleDocValidationAppnAttachment> TitleDocValidationAppnAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TitleDocValidationAppnAttachment> records = new List<TitleDocValidationAppnAttachment>();
                while (rdr.Read())
                {
                    TitleDocValidationAppnAttachment record = new TitleDocValidationAppnAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        TitleDocValidationAppnFK = Utils.GetDBInt32(rdr["TitleDocValidationAppnFK"], 0),				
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
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(string sql)
        {
            return TitleDocValidationAppnAttachmentType(Utils.W(sql));
        }
        #endif
        public static List<TitleDocValidationAppnAttachmentType> TitleDocValidationAppnAttachmentType_X(string sql)
        {
            return TitleDocValidationAppnAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Like OwnershipTitleType, this mapper skips SysRef, so the query need not select it.
        /// </summary>
        public static List<TitleDocValidationAppnAttachmentType> TitleDocValidationAppnAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TitleDocValidationAppnAttachmentType> records = new List<TitleDocValidationAppnAttachmentType>();
                while (rdr.Read())
                {
                    TitleDocValidationAppnAttachmentType record = new TitleDocValidationAppnAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),				
                        TitleDocValidationAppnAttachmentTypeName = Utils.GetDBString(rdr["TitleDocValidationAppnAttachmentTypeName"], ""),				
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),				
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),				
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),				
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),				
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),				
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),				
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)					
					};
                    records.Add(record);
                }

                return records;
            }
        }
        /// <summary>
        /// Runs synchronously despite the async signature, because nothing inside is awaited. It
        /// delegates to the reader overload of the same name.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async System.Threading.Tasks.Task<List<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessing(string sql)
        {
            return TitleDocValidationAppnProcessing(Utils.W(sql));
        }
        #endif
        /// <summary>
        /// Same result as the async overload, for callers that cannot await.
        /// </summary>
        public static List<TitleDocValidationAppnProcessing> TitleDocValidationAppnProcessing_X(string sql)
        {
            return TitleDocValidationAppnProcessing(Utils.W(sql));
        }
    }
}
