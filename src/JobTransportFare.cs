/*
 * Represents one row of the job transport-fare table, with column values held in private fields
 * behind plain properties. The relation getters use the key columns to load and cache the linked
 * Job, Noncorporate, TransportMode, AddressLocation and Currency rows through DTO queries on first
 * read. ToStringUrlParameters is the single formatter that ToString, ToStringJson and ToStringUrl
 * reshape with string replacements, and with parents enabled it recurses into those relation
 * getters, so it can trigger database loads. The static API methods only build stored-procedure
 * call text from the shared SysDataSP prefix and the current session's user and session IDs; they
 * do not run it.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Configuration;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tb" + "Job" + "Transport" + "Fare", Schema = "dbo")]
    public partial class JobTransportFare
    {
        #region Fields

        /// <summary>
        /// Row key; any value below 1, including the default 0 of a new instance, is written as an
        /// empty "EntryID=&amp;" pair.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Mandatory key into tbJob; a value below 1 counts as unset, so JobJobFK returns null and
        /// the pair is left out of the parameter string entirely.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _JobFK;

        /// <summary>
        /// The mandatory keys from here to EndLocationFK follow the same rule as JobFK: below 1
        /// means no related row and no output pair.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _NoncorporateFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TransportModeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _StartLocationFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EndLocationFK;

        /// <summary>
        /// Zero is written as an empty "Amount=&amp;" pair rather than "Amount=0&amp;".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;

        /// <summary>
        /// Optional key, so absence is marked by null instead of a value below 1; the Currency
        /// getter and formatter both test for null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;

        /// <summary>
        /// Non-nullable, so it is always written and reads as DateTime.MinValue when never
        /// assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;

        /// <summary>
        /// Null or empty Reference and Notes are both written as the placeholder "x".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Reference;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        /// <summary>
        /// The four audit fields write "x" when null, otherwise their value in the current
        /// culture's format.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        /// <summary>
        /// Always written, as "True" or "False".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// Always written, including a default of 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Second optional key into tbJob, separate from JobFK; it is loaded through
        /// JobCostAllocation and is omitted from output when null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CostAllocation;

        /// <summary>
        /// A null count is written as "x", not omitted.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ItemCount;

        #endregion

        #region DB

        /// <summary>
        /// Leaves every field at its type default, so all mandatory keys start at 0 and count as
        /// unset.
        /// </summary>
        public JobTransportFare() { }

        public string _ModelName { get { return "JobTr" + "ansportFa" + "re"; } }
        public string _TableName { get { return "tb" + "JobT" + "rans" + "portF" + "are"; } }
        /// <summary>
        /// Selects the key column, marked with an inline comment, ahead of every column; the
        /// trailing space lets a caller append a clause directly.
        /// </summary>
        public string _SelectSQL { get { return "SELE" + "CT [" + "Job" + "Transport" + "Fare" + "PK]/" + "* JobTr" + "ansportFa" + "re */, * FROM " + "[db" + "o]." + "[tb" + "JobT" + "rans" + "portF" + "are" + "] "; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a readable string
        /// </summary>
        public override string ToString()
        {
            // Removes comment markers and every "?" from the parameter string, including the
            // leading one and any "?" inside Reference or Notes. Example: "?EntryID=4&…&X=X"
            // becomes "EntryID=4&…&X=X".
            return ToStringUrlParameters(false).
                Replace("/* ", "").
                Replace(" */", "").
                Replace(@"?", "");
        }
        /// <summary>
        /// Returns a readable string
        /// withParents refers to non primitive column values (eg. company is product.company)
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order on the whole string, so any comma or "=" inside
            // Reference, Notes or a parent's text is also turned into a line break or ":". Passing
            // withParents true (the default) loads every related row that has a key set.
            return ToStringUrlParameters(withParents).
                Replace("/* ", "").
                Replace(" */", "").
                Replace(" null", " \"x\"").
                Replace(",", ",\r\n        ").
                Replace("=", ":");
        }
        /// <summary>
        /// UrlParameters refers to all values sent in an url string
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "?" plus one "name=value&" pair per column and ends with "X=X", so the result
            // never ends in a bare "&". Example: EntryID 7, JobFK 3, Amount 12.5, CurrencyFK null
            // and withParents false give "?EntryID=7&JobFK=3&Amount=12.5&TransDate=…&…&X=X", where
            // Amount and dates use the current culture. With withParents true, each set key is
            // replaced by the relation property name, a dot and that parent's own parameter
            // string.
            return "?"
             + (EntryID < 1 ? @"EntryID=&" : @"EntryID=" + EntryID.ToString() + "&")
             + (JobFK < 1 ? "" : withParents ? @"JobJobFK." + JobJobFK.ToStringUrlParameters(withParents) + "&" : @"JobFK=" + JobFK.ToString() + "&")
             + (NoncorporateFK < 1 ? "" : withParents ? @"NoncorporateNoncorporateFK." + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : @"NoncorporateFK=" + NoncorporateFK.ToString() + "&")
             + (TransportModeFK < 1 ? "" : withParents ? @"TransportModeTransportModeFK." + TransportModeTransportModeFK.ToStringUrlParameters(withParents) + "&" : @"TransportModeFK=" + TransportModeFK.ToString() + "&")
             + (StartLocationFK < 1 ? "" : withParents ? @"AddressLocationStartLocationFK." + AddressLocationStartLocationFK.ToStringUrlParameters(withParents) + "&" : @"StartLocationFK=" + StartLocationFK.ToString() + "&")
             + (EndLocationFK < 1 ? "" : withParents ? @"AddressLocationEndLocationFK." + AddressLocationEndLocationFK.ToStringUrlParameters(withParents) + "&" : @"EndLocationFK=" + EndLocationFK.ToString() + "&")
             + (Amount == 0 ? @"Amount=&" : "Amount=" + Amount.ToString() + "&")
             + (CurrencyFK == null ? "" : withParents ? @"CurrencyCurrencyFK." + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : @"CurrencyFK=" + CurrencyFK.ToString() + "&")
             + @"TransDate=" + TransDate.ToString() + "&"
             + (string.IsNullOrEmpty(Reference) ? @"Reference=x&" : @"Reference=" + Reference + "&")
             + (string.IsNullOrEmpty(Notes) ? @"Notes=x&" : @"Notes=" + Notes + "&")
             + (CreatedBy == null ? @"CreatedBy=x&" : @"CreatedBy=" + CreatedBy.ToString() + "&")
             + (CreatedOn == null ? @"CreatedOn=x&" : @"CreatedOn=" + CreatedOn.ToString() + "&")
             + (UpdatedBy == null ? @"UpdatedBy=x&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&")
             + (UpdatedOn == null ? @"UpdatedOn=x&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&")
             + @"IsDeleted=" + IsDeleted.ToString() + "&"
             + @"SysRowVersion=" + SysRowVersion.ToString() + "&"
             + (string.IsNullOrEmpty(SysRef) ? @"SysRef=x&" : @"SysRef=" + SysRef + "&")
             + (CostAllocation == null ? "" : withParents ? @"JobCostAllocation." + JobCostAllocation.ToStringUrlParameters(withParents) + "&" : @"CostAllocation=" + CostAllocation.ToString() + "&")
             + (ItemCount == null ? @"ItemCount=x&" : @"ItemCount=" + ItemCount.ToString() + "&")
             + @"X=X";
        }
        /// <summary>
        /// UrlParameters refers to all values sent in an url string withParents is hardcoded to false
        /// </summary>
        public string ToStringUrl()
        {
            // Drops the "?", the "X=X" terminator and every "&", so the pairs run together with no
            // separator, as in "EntryID=7JobFK=3Amount=12.5…".
            return ToStringUrlParameters(false).
                Replace("?", "").
                Replace("X=X", "").
                Replace("&", "");
        }

        #endregion

        #region Relate

        /// <summary>
        /// Cache for the loaded Job; nothing clears it, so after JobFK changes the getter still
        /// returns the row loaded for the earlier key.
        /// </summary>
        private Job _JobJobFK;
        /// <summary>
        /// Gets the instance of Job by  JobFK which is a mandatory property
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("JobTransportFareJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                // An unset key returns null without querying.
                if (JobFK < 1)
                {
                    return null;
                }
                // Queries only while the cache is null; a lookup that finds no row stores null, so
                // the next read queries again.
                return _JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM [dbo].[tbJob] WHERE EntryID = " + JobFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Cached like the Job relation and likewise not reset when NoncorporateFK changes.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        /// <summary>
        /// Gets the instance of Noncorporate by  NoncorporateFK which is a mandatory property
        /// </summary>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobTransportFareNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK < 1)
                {
                    return null;
                }
                return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM [dbo].[tbNoncorporate] WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Cached like the Job relation and likewise not reset when TransportModeFK changes.
        /// </summary>
        private TransportMode _TransportModeTransportModeFK;
        /// <summary>
        /// Gets the instance of TransportMode by  TransportModeFK which is a mandatory property
        /// </summary>
        [ForeignKey("TransportModeFK")]
        [InverseProperty("JobTransportFareTransportModeFKs")]
        public virtual TransportMode TransportModeTransportModeFK
        {
            get
            {
                if (TransportModeFK < 1)
                {
                    return null;
                }
                return _TransportModeTransportModeFK ?? (_TransportModeTransportModeFK = DTO.TransportMode_X("SELECT * FROM [dbo].[tbTransportMode] WHERE EntryID = " + TransportModeFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Start and end locations are separate caches over the same tbAddressLocation table, each
        /// keyed by its own column.
        /// </summary>
        private AddressLocation _AddressLocationStartLocationFK;
        /// <summary>
        /// Gets the instance of AddressLocation by  StartLocationFK which is a mandatory property
        /// </summary>
        [ForeignKey("StartLocationFK")]
        [InverseProperty("JobTransportFareStartLocationFKs")]
        public virtual AddressLocation AddressLocationStartLocationFK
        {
            get
            {
                if (StartLocationFK < 1)
                {
                    return null;
                }
                return _AddressLocationStartLocationFK ?? (_AddressLocationStartLocationFK = DTO.AddressLocation_X("SELECT * FROM [dbo].[tbAddressLocation] WHERE EntryID = " + StartLocationFK.ToString()).FirstOrDefault());
            }
        }

        private AddressLocation _AddressLocationEndLocationFK;
        /// <summary>
        /// Gets the instance of AddressLocation by  EndLocationFK which is a mandatory property
        /// </summary>
        [ForeignKey("EndLocationFK")]
        [InverseProperty("JobTransportFareEndLocationFKs")]
        public virtual AddressLocation AddressLocationEndLocationFK
        {
            get
            {
                if (EndLocationFK < 1)
                {
                    return null;
                }
                return _AddressLocationEndLocationFK ?? (_AddressLocationEndLocationFK = DTO.AddressLocation_X("SELECT * FROM [dbo].[tbAddressLocation] WHERE EntryID = " + EndLocationFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Optional relation, so a null CurrencyFK rather than a value below 1 skips the query.
        /// </summary>
        private Currency _CurrencyCurrencyFK;
        /// <summary>
        /// Gets the instance of Currency by  CurrencyFK which is an optional property
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobTransportFareCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyFK == null)
                {
                    return null;
                }
                return _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM [dbo].[tbCurrency] WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Loads a Job through CostAllocation independently of JobJobFK, so the two can hold
        /// different jobs or the same one twice.
        /// </summary>
        private Job _JobCostAllocation;
        /// <summary>
        /// Gets the instance of Job by CostAllocation which is an optional property
        /// </summary>
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobTransportFareCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get
            {
                if (CostAllocation == null)
                {
                    return null;
                }
                return _JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X("SELECT * FROM [dbo].[tbJob] WHERE EntryID = " + CostAllocation.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #region API

        /// <summary>
        /// Read once from application settings when the type is first used and shared by all
        /// instances, so a later assignment through SysDataSP changes the prefix of every call
        /// string built afterwards.
        /// </summary>
        private static string _SysDataSP = WebConfigurationManager.AppSettings["_DB_CurrentERP_Active"];

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the prefix but cannot read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return _SysDataSP + ".[ixdatro_" + "Get" + "_Rows" + "]" + " '" + GetSessionValue(Sessions.UserEntryID) + "', '" + GetSessionValue(Sessions.SessionID) + "'"
            + ", @TableName = '" + "tbJob" + "Transport" + "Fare" + "', @Search = " + valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same shape as ALL, with the current row id instead of paging values; the first, last,
        /// previous and next builders differ only in the procedure name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return _SysDataSP + ".[ixdatro_" + "Get" + "_Row" + "First" + "]" + " '" + GetSessionValue(Sessions.UserEntryID) + "', '" + GetSessionValue(Sessions.SessionID) + "'"
            + ", @TableName = '" + "tbJob" + "Transport" + "Fare" + "', @Search = " + valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return _SysDataSP + ".[ixdatro_" + "Get" + "_Row" + "Last" + "]" + " '" + GetSessionValue(Sessions.UserEntryID) + "', '" + GetSessionValue(Sessions.SessionID) + "'"
             + ", @TableName = '" + "tbJob" + "Transport" + "Fare" + "', @Search = " + valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return _SysDataSP + ".[ixdatro_" + "Get" + "_Row" + "Previous" + "]" + " '" + GetSessionValue(Sessions.UserEntryID) + "', '" + GetSessionValue(Sessions.SessionID) + "'"
                        + ", @TableName = '" + "tbJob" + "Transport" + "Fare" + "', @Search = " + valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return _SysDataSP + ".[ixdatro_" + "Get" + "_Row" + "Next" + "]" + " '" + GetSessionValue(Sessions.UserEntryID) + "', '" + GetSessionValue(Sessions.SessionID) + "'"
              + ", @TableName = '" + "tbJob" + "Transport" + "Fare" + "', @Search = " + valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        /// <summary>
        /// Plain pass-throughs with no validation or change tracking; setting a key does not reset
        /// the cached related instance.
        /// </summary>
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public int EndLocationFK { get { return _EndLocationFK; } set { _EndLocationFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
        /// <summary>
        /// Assigning 0 or a negative value here makes JobJobFK return null and removes the pair
        /// from the parameter string.
        /// </summary>
        public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
        public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string Reference { get { return _Reference; } set { _Reference = value; } }
        public int StartLocationFK { get { return _StartLocationFK; } set { _StartLocationFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public int TransportModeFK { get { return _TransportModeFK; } set { _TransportModeFK = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
