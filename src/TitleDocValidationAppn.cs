/*
 * Maps one row of dbo.tbTitleDocValidationAppn to an object and builds several text forms of it,
 * all derived from the URL-style parameter string. Parent rows (address location, customer, bill
 * details) load by SQL on first access and are kept in private fields. Child rows are queried
 * again on every call, filtered by EntryID. Static methods build EXEC command text for the
 * procedure named by SysDataSP, for paging and for first/last/previous/next row navigation.
 * SysDataSP is static, so setting it changes the procedure for every instance and every later
 * call.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;


    [Table("tbTitleDocValidationAppn", Schema = "dbo")]
    public partial class TitleDocValidationAppn 
    {
        public TitleDocValidationAppn()
        {
        }

        /// <summary>
        /// Shared default procedure name, read by SessionPrefix for every command the static
        /// methods build.
        /// </summary>
        private static string _SysDataSP = "asp_Data";

        public static string SysDataSP
        {
            // The getter is private, so outside code can change the procedure name but not read it
            // back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        public string _ModelName => "TitleDocValidationAppn" ;
        public string _TableName => "tbTitleDocValidationAppn";
        public string _SelectSQL => "SELECT * FROM [dbo].[tbTitleDocValidationAppn]";

        //GetString
        public override string ToString()
        {
            // Reuses the parameter string without parents. For example
            // "?EntryID=5&IsDeleted=False&" becomes "EntryID:5,IsDeleted:False,", keeping the
            // trailing comma. These characters are also replaced inside the values themselves.
            return ToStringUrlParameters()
                .Replace("&", ",")
                .Replace("?", "")
                .Replace("=", ":");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default, so each nested parent string's leading "?" also
            // becomes "{". Quotes are escaped last, so the braces and colons added here are not
            // escaped.
            return ToStringUrlParameters(withParents)
                .Replace("&", ",")
                .Replace("?", "{")
                 .Replace("=", ":")
                .Replace("'", "\\'")
                .Replace("\"", "\\\"");

        }

        //GetUrlParameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each clause adds "name=value&" or nothing. Plain ints count only when >= 1, nullable
            // values only when non-null, and SysRef only when non-empty. DateSubmitted, IsDeleted
            // and SysRowVersion are always written. With withParents, a foreign key number is
            // replaced by the parent's own parameter string, which reads the parent property and
            // may run its query.
            var UrlData = "?" +
            (EntryID >= 1 ? "EntryID=" + EntryID  + "&" : "") +
            (AddressLocationFK >= 1 ? (!withParents ? "AddressLocationFK=" + AddressLocationFK  + "&" : "AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&") : "") +
            (ApplicantFK >= 1 ? (!withParents ? "ApplicantFK=" + ApplicantFK  + "&" : "CustomerApplicantFK=" + CustomerApplicantFK.ToStringUrlParameters(withParents) + "&") : "") +
            "DateSubmitted=" + DateSubmitted.ToString() + "&" +
            (DateCompleted == null ? "" : "DateCompleted=" + DateCompleted + "&")+
            (BillDetailsFK != null ? (!withParents ? "BillDetailsFK=" + BillDetailsFK  + "&" : "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&") : "") +
            (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")+
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")+
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")+
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")+
            "IsDeleted=" + IsDeleted + "&"+
            "SysRowVersion=" + SysRowVersion + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "";

            // The result always starts with "?" and ends with "&", because at least the
            // always-written fields are present.
            return UrlData;
        }

        public string ToStringUrl()
        {
            // Removes every "&" as well as "?", so pairs run together with no separator, e.g.
            // "EntryID=5IsDeleted=False".
            var UrlData = ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");
            return UrlData;
        }

        /// <summary>
        /// The "1=1" lets sqlFilter start with "AND ...". The filter is appended after a space,
        /// unchanged. Nothing is cached, so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<TitleDocValidationAppnAttachment>> TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs(string sqlFilter = "")
        {
            return await DTO.TitleDocValidationAppnAttachment("SELECT * FROM [dbo].[tbTitleDocValidationAppnAttachment] WHERE 1=1 AND TitleDocValidationAppnFK   =" + EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Same pattern as the attachment query: child rows whose TitleDocValidationAppnFK equals
        /// this EntryID, plus the caller's filter.
        /// </summary>
        public virtual async Task<ICollection<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessingTitleDocValidationAppnFKs(string sqlFilter = "")
        {
            return await DTO.TitleDocValidationAppnProcessing("SELECT * FROM [dbo].[tbTitleDocValidationAppnProcessing] WHERE 1=1 AND TitleDocValidationAppnFK   =" + EntryID + " " + sqlFilter);
        }

        public virtual async Task<ICollection<TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingExceptionTitleDocValidationAppnFKs(string sqlFilter = "")
        {
            return await DTO.TitleDocValidationAppnProcessingException("SELECT * FROM [dbo].[tbTitleDocValidationAppnProcessingException] WHERE 1=1 AND TitleDocValidationAppnFK   =" + EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Hides the backing fields in the debugger so that only the public properties show.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AddressLocationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ApplicantFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateSubmitted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Cache for the parent read through AddressLocationFK. A key below 1 returns null with no
        /// query. If the query finds no row, null is stored and the query runs again on the next
        /// access. Once an object is stored, it is returned on every later access whatever
        /// AddressLocationFK then holds.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;

        /// <summary>
        /// Parent AddressLocation pointed by [TitleDocValidationAppn].([AddressLocationFK]) 
        /// </summary>
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("TitleDocValidationAppnAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK => AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK).FirstOrDefault());

        /// <summary>
        /// Cache for the Customer parent, with the same rules, keyed by ApplicantFK (below 1 gives
        /// null).
        /// </summary>
        private Customer _CustomerApplicantFK;

        /// <summary>
        /// Parent Customer pointed by [TitleDocValidationAppn].([ApplicantFK]) 
        /// </summary>
        [ForeignKey("ApplicantFK")]
        [InverseProperty("TitleDocValidationAppnApplicantFKs")]
        public virtual Customer CustomerApplicantFK => ApplicantFK < 1 ? null : _CustomerApplicantFK ?? (_CustomerApplicantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ApplicantFK).FirstOrDefault());

        /// <summary>
        /// BillDetailsFK is nullable, so only null skips the query. A value of 0 still runs it.
        /// </summary>
        private BillDetails _BillDetailsBillDetailsFK;

        /// <summary>
        /// Parent BillDetails pointed by [TitleDocValidationAppn].([BillDetailsFK]) 
        /// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("TitleDocValidationAppnBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK => BillDetailsFK==null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());

        private static string SessionPrefix()
        {
            return "EXEC " + SysDataSP + " " +
                " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"));
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SessionPrefix() +
                ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return SessionPrefix() +
                ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SessionPrefix() +
                ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SessionPrefix() +
                ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SessionPrefix() +
                ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressLocationFK { get { return _AddressLocationFK; } set { _AddressLocationFK = value; } }
        /// <summary>
        /// ApplicantFK below 1 makes CustomerApplicantFK null and leaves the key out of the
        /// parameter string.
        /// </summary>
        public int ApplicantFK { get { return _ApplicantFK; } set { _ApplicantFK = value; } }
        public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
        public DateTime DateSubmitted { get { return _DateSubmitted; } set { _DateSubmitted = value; } }
        /// <summary>
        /// EntryID is the key every child query filters on. A value of 0 is left out of the
        /// parameter string.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written to the parameter string, even when 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        /// <summary>
        /// Like the other nullable stamps, UpdatedOn is left out of the parameter string when null.
        /// </summary>
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
