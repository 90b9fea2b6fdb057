using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region PayrollServiceTax

        /// <summary>
        /// Synchronous loader for PayrollServiceTax rows. This region has no async string overload,
        /// unlike the regions below, so callers on an async path must wrap this call themselves.
        /// </summary>
        public static List<PayrollServiceTax> PayrollServiceTax_X(string sql)
        {
            return PayrollServiceTax(Utils.W(sql));
        }

        public static List<PayrollServiceTax> PayrollServiceTax(SqlDataReader rdr)
        {
            // A C# using statement accepts a null reference and simply skips Dispose, so it is
            // legal to enter the block before the null check. On every exit, including an
            // exception thrown by a column lookup partway through the loop, the reader is
            // disposed. A caller must not read from the same reader after passing it in.
            using (rdr)
            {
                // A null reader gives back null, not an empty list. A query that runs but matches
                // no rows gives back an empty list. Callers can therefore tell "no reader" apart
                // from "zero rows" and must check for null before iterating.
                if (rdr == null) return null;
                var l = new List<PayrollServiceTax>();
                while (rdr.Read())
                {
                    var o = new PayrollServiceTax();
                    // Each rdr["Name"] lookup throws IndexOutOfRangeException when the result set
                    // lacks that column. The SQL passed in must therefore select every column
                    // named in this loop, whatever else it selects. A NULL in a non-nullable field
                    // such as EntryID, a foreign key or TaxAmount becomes the default given here
                    // (0 or 0M). That value cannot be told apart from a real zero.
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PayrollServiceFK = Utils.GetDBInt32(rdr["PayrollServiceFK"], 0);
                    o.TaxTypeFK = Utils.GetDBInt32(rdr["TaxTypeFK"], 0);
                    o.TaxAmount = Utils.GetDBDecimal(rdr["TaxAmount"], 0M);
                    // The audit columns map to nullable types, so a NULL stays null instead of
                    // becoming 0 or a default date.
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    // IsDeleted is only copied, never used to skip a row. Rows flagged as deleted
                    // still appear in the list unless the SQL filters them out.
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read as a 64-bit integer, and a NULL becomes 0.
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    // SysRef falls back to an empty string, so a NULL column and a stored empty
                    // string look the same to callers.
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region PaymentMethod

        /// <summary>
        /// Task.Run moves the whole blocking query and read onto a thread-pool thread. The database
        /// I/O itself stays synchronous. The benefit is only that the calling thread is freed.
        /// Because Utils.W is called inside the lambda, the reader is created and consumed on the
        /// same pool thread.
        /// </summary>
        public static async Task<List<PaymentMethod>> PaymentMethod(string sql)
        {
            // The lambda resolves to the SqlDataReader overload because Utils.W's result is passed
            // in. The call therefore does not recurse into this async string overload.
            return await Task.Run(() => PaymentMethod(Utils.W(sql)));
        }

        /// <summary>
        /// Synchronous counterpart of the async overload above. It runs on the caller's thread and
        /// blocks it until every row is read.
        /// </summary>
        public static List<PaymentMethod> PaymentMethod_X(string sql)
        {
            return PaymentMethod(Utils.W(sql));
        }

        /// <summary>
        /// Builds one PaymentMethod per row, in the order the reader returns them. No sorting or
        /// de-duplication happens here, so duplicate rows in the result become duplicate objects.
        /// </summary>
        public static List<PaymentMethod> PaymentMethod(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<PaymentMethod>();
                while (rdr.Read())
                {
                    var o = new PaymentMethod();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PaymentMethodName = Utils.GetDBString(rdr["PaymentMethodName"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region WsGlobalPayApi

        public static async Task<List<WsGlobalPayApi>> WsGlobalPayApi(string sql)
        {
            return await Task.Run(() => WsGlobalPayApi(Utils.W(sql)));
        }

        /// <summary>
        /// Synchronous loader for gateway endpoint rows, using the same string-to-reader path as
        /// the async overload.
        /// </summary>
        public static List<WsGlobalPayApi> WsGlobalPayApi_X(string sql)
        {
            return WsGlobalPayApi(Utils.W(sql));
        }

        public static List<WsGlobalPayApi> WsGlobalPayApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<WsGlobalPayApi>();
                while (rdr.Read())
                {
                    var o = new WsGlobalPayApi();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.FunctionName = Utils.GetDBString(rdr["FunctionName"], "");
                    o.HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], "");
                    o.HttpMethod = Utils.GetDBString(rdr["HttpMethod"], "");
                    o.XmlRoot = Utils.GetDBString(rdr["XmlRoot"], "");
                    o.XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], "");
                    o.XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], "");
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region WsGlobalPayMerchant

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant(string sql)
        {
            return await Task.Run(() => WsGlobalPayMerchant(Utils.W(sql)));
        }

        public static List<WsGlobalPayMerchant> WsGlobalPayMerchant_X(string sql)
        {
            return WsGlobalPayMerchant(Utils.W(sql));
        }

        public static List<WsGlobalPayMerchant> WsGlobalPayMerchant(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<WsGlobalPayMerchant>();
                while (rdr.Read())
                {
                    var o = new WsGlobalPayMerchant();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // WsGlobalPayApiFK and SenderFK are non-nullable, so a NULL key reads as 0.
                    // IcePaymentFK and CustomerMandateFK further down stay nullable.
                    o.WsGlobalPayApiFK = Utils.GetDBInt32(rdr["WsGlobalPayApiFK"], 0);
                    o.MerchantName = Utils.GetDBString(rdr["MerchantName"], "");
                    o.BatchId = Utils.GetDBString(rdr["BatchId"], "");
                    o.MerchantID = Utils.GetDBString(rdr["MerchantID"], "");
                    o.MerchantPassword = Utils.GetDBString(rdr["MerchantPassword"], "");
                    o.SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    o.IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]);
                    // DateConfirmed is nullable, so an unconfirmed row keeps null rather than a
                    // default date.
                    o.DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);
                    o.CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]);
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region WsGlobalPayTrans

        public static async Task<List<WsGlobalPayTrans>> WsGlobalPayTrans(string sql)
        {
            return await Task.Run(() => WsGlobalPayTrans(Utils.W(sql)));
        }

        public static List<WsGlobalPayTrans> WsGlobalPayTrans_X(string sql)
        {
            return WsGlobalPayTrans(Utils.W(sql));
        }

        public static List<WsGlobalPayTrans> WsGlobalPayTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<WsGlobalPayTrans>();
                while (rdr.Read())
                {
                    var o = new WsGlobalPayTrans();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.WsGlobalPayMerchantFK = Utils.GetDBInt32(rdr["WsGlobalPayMerchantFK"], 0);
                    o.PayingCustomerFK = Utils.GetDBInt32(rdr["PayingCustomerFK"], 0);
                    o.TransRef = Utils.GetDBString(rdr["TransRef"], "");
                    // TransAmount is read as decimal with a 0M fallback. A NULL amount and a real
                    // zero amount therefore look the same to callers.
                    o.TransAmount = Utils.GetDBDecimal(rdr["TransAmount"], 0M);
                    o.CurrencyFK = Utils.GetDBInt32(rdr["CurrencyFK"], 0);
                    // TransDate uses the non-nullable date reader with no explicit fallback,
                    // unlike LastStatusCheckDate on the next lines, which stays null when the
                    // column is NULL.
                    o.TransDate = Utils.GetDBDateTime(rdr["TransDate"]);
                    // PaymentMethodFK is nullable, so a transaction with no recorded method keeps
                    // null rather than 0.
                    o.PaymentMethodFK = Utils.GetDBInt32Null(rdr["PaymentMethodFK"]);
                    o.PaymentStatus = Utils.GetDBString(rdr["PaymentStatus"], "");
                    o.LastStatusCheckDate = Utils.GetDBDateTimeNull(rdr["LastStatusCheckDate"]);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    o.Narration = Utils.GetDBString(rdr["Narration"], "");
                    o.PaymentStatusRef = Utils.GetDBString(rdr["PaymentStatusRef"], "");
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region EmployeeVerification

        public static async Task<List<EmployeeVerification>> EmployeeVerification(string sql)
        {
            return await Task.Run(() => EmployeeVerification(Utils.W(sql)));
        }

        public static List<EmployeeVerification> EmployeeVerification_X(string sql)
        {
            return EmployeeVerification(Utils.W(sql));
        }

        public static List<EmployeeVerification> EmployeeVerification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<EmployeeVerification>();
                while (rdr.Read())
                {
                    var o = new EmployeeVerification();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    o.VerifiedByFK = Utils.GetDBInt32(rdr["VerifiedByFK"], 0);
                    // VerifiedOn is read as non-nullable while VerificationModeFK stays nullable.
                    // A row can therefore carry a verification date with no mode.
                    o.VerifiedOn = Utils.GetDBDateTime(rdr["VerifiedOn"]);
                    o.VerificationModeFK = Utils.GetDBInt32Null(rdr["VerificationModeFK"]);
                    o.HashKey = Utils.GetDBString(rdr["HashKey"], "");
                    // A NULL IsVerifiedOk reads as false, the same as an explicit failed
                    // verification.
                    o.IsVerifiedOk = Utils.GetDBBool(rdr["IsVerifiedOk"], false);
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // VerificationRoleFK is read last but maps from its own named column, so its
                    // position in the SELECT list does not matter.
                    o.VerificationRoleFK = Utils.GetDBInt32(rdr["VerificationRoleFK"], 0);
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region EmployeeVerificationAttachment

        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(string sql)
        {
            return await Task.Run(() => EmployeeVerificationAttachment(Utils.W(sql)));
        }
        #endif

        public static List<EmployeeVerificationAttachment> EmployeeVerificationAttachment_X(string sql)
        {
            return EmployeeVerificationAttachment(Utils.W(sql));
        }

        public static List<EmployeeVerificationAttachment> EmployeeVerificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<EmployeeVerificationAttachment>();
                while (rdr.Read())
                {
                    var o = new EmployeeVerificationAttachment();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.EmployeeVerificationFK = Utils.GetDBInt32(rdr["EmployeeVerificationFK"], 0);
                    o.Filename = Utils.GetDBString(rdr["Filename"], "");
                    // FileSize and AttachmentType are nullable. A missing size or type stays null
                    // instead of 0.
                    o.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    o.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region EmployeeVerificationAttachmentType

        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(string sql)
        {
            return await Task.Run(() => EmployeeVerificationAttachmentType(Utils.W(sql)));
        }
        #endif

        public static List<EmployeeVerificationAttachmentType> EmployeeVerificationAttachmentType_X(string sql)
        {
            return EmployeeVerificationAttachmentType(Utils.W(sql));
        }

        public static List<EmployeeVerificationAttachmentType> EmployeeVerificationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<EmployeeVerificationAttachmentType>();
                while (rdr.Read())
                {
                    var o = new EmployeeVerificationAttachmentType();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.EmployeeVerificationAttachmentTypeName = Utils.GetDBString(rdr["EmployeeVerificationAttachmentTypeName"], "");
                    // A NULL IsRequired reads as false, so such an attachment type is treated as
                    // optional.
                    o.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region VerificationMode

        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async Task<List<VerificationMode>> VerificationMode(string sql)
        {
            return await Task.Run(() => VerificationMode(Utils.W(sql)));
        }
        #endif

        public static List<VerificationMode> VerificationMode_X(string sql)
        {
            return VerificationMode(Utils.W(sql));
        }

        public static List<VerificationMode> VerificationMode(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<VerificationMode>();
                while (rdr.Read())
                {
                    var o = new VerificationMode();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.VerificationModeName = Utils.GetDBString(rdr["VerificationModeName"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region PayRollProcessProcessing

        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async Task<List<PayRollProcessProcessing>> PayRollProcessProcessing(string sql)
        {
            return await Task.Run(() => PayRollProcessProcessing(Utils.W(sql)));
        }
        #endif

        public static List<PayRollProcessProcessing> PayRollProcessProcessing_X(string sql)
        {
            return PayRollProcessProcessing(Utils.W(sql));
        }

        public static List<PayRollProcessProcessing> PayRollProcessProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<PayRollProcessProcessing>();
                while (rdr.Read())
                {
                    var o = new PayRollProcessProcessing();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"], 0);
                    o.PayRollProcessProcessingActionFK = Utils.GetDBInt32(rdr["PayRollProcessProcessingActionFK"], 0);
                    // ActionBy is non-nullable, so a NULL reads as 0. CreatedBy and UpdatedBy
                    // below keep null instead.
                    o.ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0);
                    // DateStarted uses the non-nullable reader while DateCompleted stays nullable.
                    // A null DateCompleted marks a step that has started but has no completion
                    // date recorded.
                    o.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]);
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    l.Add(o);
                }
                return l;
            }
        }
        #endregion

        #region PayRollProcessProcessingAction

        #if REPEAT // built in DTO.EmployeeVerificationAttachment-TitleDocValidationAppnProcessingAction.cs
        public static async Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string sql)
        {
            // Same Task.Run wrapping as the other async loaders: the query blocks a pool thread,
            // not the caller.
            return await Task.Run(() => PayRollProcessProcessingAction(Utils.W(sql)));
        }
        #endif

        /// <summary>
        /// Synchronous loader for processing actions. It passes Utils.W's result straight to the
        /// reader overload.
        /// </summary>
        public static List<PayRollProcessProcessingAction> PayRollProcessProcessingAction_X(string sql)
        {
            return PayRollProcessProcessingAction(Utils.W(sql));
        }
        #endregion
    }
}
