using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Turns every remaining row of the reader into a SchoolActivity and disposes the reader.
        /// Rows already read before the call are not included. Any column named below but absent
        /// from the result set makes the whole call throw, with no partial list returned.
        /// </summary>
        public static List<SchoolActivity> SchoolActivity(SqlDataReader rdr)
        {
            // The using block owns the reader and disposes it when the method returns or throws,
            // so the caller cannot read further from it afterwards. A null reader is allowed here
            // because C# skips Dispose on a null using target.
            using (rdr)
            {
                // Null input gives a null result, not an empty list. Callers must tell "no reader"
                // (null) apart from "query returned no rows" (empty list).
                if (rdr == null) return null;
                var s = new List<SchoolActivity>();
                // Read advances one row at a time and returns false after the last row. An empty
                // result set therefore leaves the list empty and returns it.
                while (rdr.Read())
                {
                    // Each column is looked up by the property's own name through nameof. Renaming
                    // a property therefore changes the column this code asks for. The SQL must
                    // alias its columns to match, or the SqlDataReader indexer throws
                    // IndexOutOfRangeException for the missing column.
                    var ba = new SchoolActivity
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.SchoolActivity.EntryID)], 0),
        SchoolFK = Utils.GetDBInt32(rdr[nameof(Models.SchoolActivity.SchoolFK)], 0),
        ActivityFK = Utils.GetDBInt32(rdr[nameof(Models.SchoolActivity.ActivityFK)], 0),
        Capacity = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolActivity.Capacity)]),
        DateSupplied = Utils.GetDBDateTime(rdr[nameof(Models.SchoolActivity.DateSupplied)]),
        DateRemoved = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolActivity.DateRemoved)]),
        Notes = Utils.GetDBString(rdr[nameof(Models.SchoolActivity.Notes)], ""),
        SerialNo = Utils.GetDBString(rdr[nameof(Models.SchoolActivity.SerialNo)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolActivity.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolActivity.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolActivity.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolActivity.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.SchoolActivity.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.SchoolActivity.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.SchoolActivity.SysRef)], "")
                    };
                    // Rows are added in the order the reader yields them. The list keeps whatever
                    // ORDER BY the query used; without one, the order is not fixed.
                    s.Add(ba);
                }
                // The list is returned from inside the using block, so the reader is disposed
                // right after this statement and before the caller sees the list.
                return s;
            }
        }
        /// <summary>
        /// Async entry point. It awaits Utils.CBT for a reader, then maps it with the reader
        /// overload below. The reader overload closes the reader, so nothing is left open once the
        /// task completes.
        /// </summary>
        #if REPEAT // built in DTO.MobileNetwork-SchoolRating.cs
        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(string sql)
        {
            return SchoolCurriculum(await Utils.CBT(sql));
        }
        #endif
        /// <summary>
        /// Synchronous form of the method above. It gets its reader from Utils.W and maps it the
        /// same way, so both forms return the same record shape for the same SQL.
        /// </summary>
        public static List<SchoolCurriculum> SchoolCurriculum_X(string sql)
        {
            return SchoolCurriculum(Utils.W(sql));
        }
        /// <summary>
        /// Same mapping rules as SchoolActivity: a null reader gives null, no rows gives an empty
        /// list, and the reader is always disposed here.
        /// </summary>
        public static List<SchoolCurriculum> SchoolCurriculum(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<SchoolCurriculum>();
                while (rdr.Read())
                {
                    // Column names come from nameof, so the query's column aliases must match
                    // these property names exactly.
                    var ba = new SchoolCurriculum
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.SchoolCurriculum.EntryID)], 0),
        SchoolYearFK = Utils.GetDBInt32(rdr[nameof(Models.SchoolCurriculum.SchoolYearFK)], 0),
        SchoolCourseFK = Utils.GetDBInt32(rdr[nameof(Models.SchoolCurriculum.SchoolCourseFK)], 0),
        Notes = Utils.GetDBString(rdr[nameof(Models.SchoolCurriculum.Notes)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolCurriculum.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolCurriculum.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolCurriculum.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolCurriculum.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.SchoolCurriculum.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.SchoolCurriculum.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.SchoolCurriculum.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<SchoolRating>> SchoolRating(string sql)
        {
            return SchoolRating(await Utils.CBT(sql));
        }
        #endif
        public static List<SchoolRating> SchoolRating_X(string sql)
        {
            return SchoolRating(Utils.W(sql));
        }
        /// <summary>
        /// Maps rating rows and disposes the reader. AssignedRating and RatedBy take 0 as their
        /// fallback value, while the audit fields use the nullable readers.
        /// </summary>
        public static List<SchoolRating> SchoolRating(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<SchoolRating>();
                while (rdr.Read())
                {
                    // AssignedRating is stored as read. No range check is applied to it here.
                    var ba = new SchoolRating
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.SchoolRating.EntryID)], 0),
        SchoolFK = Utils.GetDBInt32(rdr[nameof(Models.SchoolRating.SchoolFK)], 0),
        SchoolRatingItemFK = Utils.GetDBInt32(rdr[nameof(Models.SchoolRating.SchoolRatingItemFK)], 0),
        AssignedRating = Utils.GetDBInt32(rdr[nameof(Models.SchoolRating.AssignedRating)], 0),
        RatedBy = Utils.GetDBInt32(rdr[nameof(Models.SchoolRating.RatedBy)], 0),
        Notes = Utils.GetDBString(rdr[nameof(Models.SchoolRating.Notes)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolRating.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolRating.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolRating.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolRating.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.SchoolRating.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.SchoolRating.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.SchoolRating.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<SchoolRatingItem>> SchoolRatingItem(string sql)
        {
            return SchoolRatingItem(await Utils.CBT(sql));
        }
        #endif
        public static List<SchoolRatingItem> SchoolRatingItem_X(string sql)
        {
            return SchoolRatingItem(Utils.W(sql));
        }
        /// <summary>
        /// Maps rating-item rows and disposes the reader. This record reads no SysRef column, so a
        /// query for it does not need to return one.
        /// </summary>
        public static List<SchoolRatingItem> SchoolRatingItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<SchoolRatingItem>();
                while (rdr.Read())
                {
                    // The column list differs from the other school records: it has no Notes and
                    // no SysRef. A query shared with SchoolRating would still work, because extra
                    // columns are never read.
                    var ba = new SchoolRatingItem
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.SchoolRatingItem.EntryID)], 0),
        SchoolRatingItemName = Utils.GetDBString(rdr[nameof(Models.SchoolRatingItem.SchoolRatingItemName)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolRatingItem.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolRatingItem.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.SchoolRatingItem.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.SchoolRatingItem.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.SchoolRatingItem.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.SchoolRatingItem.SysRowVersion)], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<WsTsaRcMdaCollection>> WsTsaRcMdaCollection(string sql)
        {
            return WsTsaRcMdaCollection(await Utils.CBT(sql));
        }
        #endif
        public static List<WsTsaRcMdaCollection> WsTsaRcMdaCollection_X(string sql)
        {
            return WsTsaRcMdaCollection(Utils.W(sql));
        }
        /// <summary>
        /// Maps revenue-collection rows and disposes the reader. Amount and Fee are decimals, so
        /// currency values keep their exact scale, with no float rounding.
        /// </summary>
        public static List<WsTsaRcMdaCollection> WsTsaRcMdaCollection(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<WsTsaRcMdaCollection>();
                while (rdr.Read())
                {
                    // Amount falls back to 0 through the non-nullable reader, and Fee goes through
                    // the nullable decimal reader. The two fields may therefore differ in whether
                    // a missing value shows up as 0 or as null.
                    var ba = new WsTsaRcMdaCollection
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsTsaRcMdaCollection.EntryID)], 0),
        WsTsaRcMdaListFK = Utils.GetDBInt32(rdr[nameof(Models.WsTsaRcMdaCollection.WsTsaRcMdaListFK)], 0),
        CollectionTypeFK = Utils.GetDBInt32(rdr[nameof(Models.WsTsaRcMdaCollection.CollectionTypeFK)], 0),
        CollectionCode = Utils.GetDBString(rdr[nameof(Models.WsTsaRcMdaCollection.CollectionCode)], ""),
        Amount = Utils.GetDBDecimal(rdr[nameof(Models.WsTsaRcMdaCollection.Amount)], (decimal)0.0),
        Fee = Utils.GetDBDecimalNull(rdr[nameof(Models.WsTsaRcMdaCollection.Fee)], (decimal)0.0),
        IsReversible = Utils.GetDBBool(rdr[nameof(Models.WsTsaRcMdaCollection.IsReversible)], false),
        BillItemFK = Utils.GetDBInt32(rdr[nameof(Models.WsTsaRcMdaCollection.BillItemFK)], 0),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsTsaRcMdaCollection.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsTsaRcMdaCollection.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsTsaRcMdaCollection.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsTsaRcMdaCollection.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsTsaRcMdaCollection.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsTsaRcMdaCollection.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.WsTsaRcMdaCollection.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<QuestionBankAnswer>> QuestionBankAnswer(string sql)
        {
            return QuestionBankAnswer(await Utils.CBT(sql));
        }
        #endif
        public static List<QuestionBankAnswer> QuestionBankAnswer_X(string sql)
        {
            return QuestionBankAnswer(Utils.W(sql));
        }
        /// <summary>
        /// Maps answer rows, linking a question to the option chosen as its answer. The reader is
        /// disposed here.
        /// </summary>
        public static List<QuestionBankAnswer> QuestionBankAnswer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<QuestionBankAnswer>();
                while (rdr.Read())
                {
                    var ba = new QuestionBankAnswer
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.QuestionBankAnswer.EntryID)], 0),
        QuestionBankFK = Utils.GetDBInt32(rdr[nameof(Models.QuestionBankAnswer.QuestionBankFK)], 0),
        QuestionBankOptionFK = Utils.GetDBInt32(rdr[nameof(Models.QuestionBankAnswer.QuestionBankOptionFK)], 0),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.QuestionBankAnswer.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.QuestionBankAnswer.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.QuestionBankAnswer.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.QuestionBankAnswer.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.QuestionBankAnswer.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.QuestionBankAnswer.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.QuestionBankAnswer.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<QuestionBankOption>> QuestionBankOption(string sql)
        {
            return QuestionBankOption(await Utils.CBT(sql));
        }
        #endif
        public static List<QuestionBankOption> QuestionBankOption_X(string sql)
        {
            return QuestionBankOption(Utils.W(sql));
        }
        /// <summary>
        /// Maps option rows for a question and disposes the reader.
        /// </summary>
        public static List<QuestionBankOption> QuestionBankOption(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<QuestionBankOption>();
                while (rdr.Read())
                {
                    var ba = new QuestionBankOption
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.QuestionBankOption.EntryID)], 0),
        QuestionBankFK = Utils.GetDBInt32(rdr[nameof(Models.QuestionBankOption.QuestionBankFK)], 0),
        AnswerOption = Utils.GetDBString(rdr[nameof(Models.QuestionBankOption.AnswerOption)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.QuestionBankOption.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.QuestionBankOption.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.QuestionBankOption.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.QuestionBankOption.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.QuestionBankOption.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.QuestionBankOption.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.QuestionBankOption.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(string sql)
        {
            return WsCalrariaBulkTransfer(await Utils.CBT(sql));
        }
        #endif
        public static List<WsCalrariaBulkTransfer> WsCalrariaBulkTransfer_X(string sql)
        {
            return WsCalrariaBulkTransfer(Utils.W(sql));
        }
        /// <summary>
        /// Maps bulk-transfer header rows and disposes the reader. Columns are looked up by name,
        /// so their position in the select list does not matter. Only the names must match.
        /// </summary>
        public static List<WsCalrariaBulkTransfer> WsCalrariaBulkTransfer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<WsCalrariaBulkTransfer>();
                while (rdr.Read())
                {
                    // EffectiveDate uses the non-nullable date reader, while DateConfirmed and the
                    // trailing foreign keys use nullable readers. A header can therefore exist
                    // before it is confirmed or linked.
                    var ba = new WsCalrariaBulkTransfer
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsCalrariaBulkTransfer.EntryID)], 0),
        WsCalrariaApiFK = Utils.GetDBInt32(rdr[nameof(Models.WsCalrariaBulkTransfer.WsCalrariaApiFK)], 0),
        ScheduleReference = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.ScheduleReference)], ""),
        ScheduleDescription = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.ScheduleDescription)], ""),
        EffectiveDate = Utils.GetDBDateTime(rdr[nameof(Models.WsCalrariaBulkTransfer.EffectiveDate)]),
        DebitAccountNumber = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.DebitAccountNumber)], ""),
        Username = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.Username)], ""),
        Password = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.Password)], ""),
        SenderFK = Utils.GetDBInt32(rdr[nameof(Models.WsCalrariaBulkTransfer.SenderFK)], 0),
        BulkPaymentDebitType = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.BulkPaymentDebitType)], ""),
        MatrixId = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.MatrixId)], ""),
        ResponseCode = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.ResponseCode)], ""),
        ResponseMessage = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.ResponseMessage)], ""),
        IsSuccessful = Utils.GetDBBool(rdr[nameof(Models.WsCalrariaBulkTransfer.IsSuccessful)], false),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransfer.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsCalrariaBulkTransfer.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransfer.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsCalrariaBulkTransfer.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsCalrariaBulkTransfer.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsCalrariaBulkTransfer.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransfer.SysRef)], ""),
        IcePaymentFK = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransfer.IcePaymentFK)]),
        DateConfirmed = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsCalrariaBulkTransfer.DateConfirmed)]),
        CustomerMandateFK = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransfer.CustomerMandateFK)]),
        IppFundingAccountFK = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransfer.IppFundingAccountFK)])
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTrans(string sql)
        {
            return WsCalrariaBulkTransferTrans(await Utils.CBT(sql));
        }
        #endif
        public static List<WsCalrariaBulkTransferTrans> WsCalrariaBulkTransferTrans_X(string sql)
        {
            return WsCalrariaBulkTransferTrans(Utils.W(sql));
        }
        /// <summary>
        /// Maps the individual transfer lines of a bulk transfer, tied to the header through
        /// WsCalrariaBulkTransferFK. The reader is disposed here.
        /// </summary>
        public static List<WsCalrariaBulkTransferTrans> WsCalrariaBulkTransferTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<WsCalrariaBulkTransferTrans>();
                while (rdr.Read())
                {
                    // Amount is a decimal and falls back to 0. PaymentDate uses the non-nullable
                    // date reader, so it always holds a value in the record.
                    var ba = new WsCalrariaBulkTransferTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsCalrariaBulkTransferTrans.EntryID)], 0),
        WsCalrariaBulkTransferFK = Utils.GetDBInt32(rdr[nameof(Models.WsCalrariaBulkTransferTrans.WsCalrariaBulkTransferFK)], 0),
        Amount = Utils.GetDBDecimal(rdr[nameof(Models.WsCalrariaBulkTransferTrans.Amount)], (decimal)0.0),
        PaymentDate = Utils.GetDBDateTime(rdr[nameof(Models.WsCalrariaBulkTransferTrans.PaymentDate)]),
        ScheduleId = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.ScheduleId)], ""),
        Narration = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.Narration)], ""),
        ReferenceNumber = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.ReferenceNumber)], ""),
        BeneficiaryAccountName = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.BeneficiaryAccountName)], ""),
        BeneficiaryAccountNumber = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.BeneficiaryAccountNumber)], ""),
        BeneficiaryBankCode = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.BeneficiaryBankCode)], ""),
        Hash = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.Hash)], ""),
        VendorFK = Utils.GetDBInt32(rdr[nameof(Models.WsCalrariaBulkTransferTrans.VendorFK)], 0),
        ResponseCode = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.ResponseCode)], ""),
        ResponseMessage = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.ResponseMessage)], ""),
        IsSuccessful = Utils.GetDBBool(rdr[nameof(Models.WsCalrariaBulkTransferTrans.IsSuccessful)], false),
        Errors = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.Errors)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransferTrans.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsCalrariaBulkTransferTrans.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsCalrariaBulkTransferTrans.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsCalrariaBulkTransferTrans.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsCalrariaBulkTransferTrans.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsCalrariaBulkTransferTrans.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.WsCalrariaBulkTransferTrans.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
        public static async Task<List<TripRating>> TripRating(string sql)
        {
            return TripRating(await Utils.CBT(sql));
        }
        #endif
        public static List<TripRating> TripRating_X(string sql)
        {
            return TripRating(Utils.W(sql));
        }
        /// <summary>
        /// Maps trip-rating rows and disposes the reader. It follows the same rules as
        /// SchoolRating, with TripFK in place of SchoolFK.
        /// </summary>
        public static List<TripRating> TripRating(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<TripRating>();
                while (rdr.Read())
                {
                    // Column names come from nameof, so renaming any property here also requires
                    // renaming the column alias in every query that feeds this method.
                    var ba = new TripRating
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.TripRating.EntryID)], 0),
        TripFK = Utils.GetDBInt32(rdr[nameof(Models.TripRating.TripFK)], 0),
        TripRatingItemFK = Utils.GetDBInt32(rdr[nameof(Models.TripRating.TripRatingItemFK)], 0),
        AssignedRating = Utils.GetDBInt32(rdr[nameof(Models.TripRating.AssignedRating)], 0),
        RatedBy = Utils.GetDBInt32(rdr[nameof(Models.TripRating.RatedBy)], 0),
        Notes = Utils.GetDBString(rdr[nameof(Models.TripRating.Notes)], ""),
        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.TripRating.CreatedBy)]),
        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.TripRating.CreatedOn)]),
        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.TripRating.UpdatedBy)]),
        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.TripRating.UpdatedOn)]),
        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.TripRating.IsDeleted)], false),
        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.TripRating.SysRowVersion)], 0),
        SysRef = Utils.GetDBString(rdr[nameof(Models.TripRating.SysRef)], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
    }
}
