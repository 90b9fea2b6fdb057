/*
 * Maps one row of tbJobHotelStay: a stay linking a job, a non-corporate record, a hotel (a
 * Corporate) and an address location with dates, rate, currency and amount. Parent records are
 * loaded lazily by the getters, which build SELECT text against viw views and run it through DTO,
 * caching the first non-null result per instance. ToStringUrlParameters turns the row into
 * bracketed key=value text, optionally nesting each parent's own text, and ToString and
 * ToStringJson rewrite its quoting. Static methods build EXEC strings for one shared stored
 * procedure, whose name lives in a static field every instance and thread sees.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    #region ***** TABLE *****
    [Table("tbJobHotelStay", Schema = "dbo")]
    public partial class JobHotelStay
    {

        #region ***** Columns ***

        /// <summary>
        /// Each backing field is hidden from debugger windows, so the debugger shows the public
        /// properties that wrap them instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _JobFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _NoncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _HotelFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _HotelLocationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _CheckinDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _CheckoutDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _DailyRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Reference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _GuestCount;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CostAllocation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ItemCount;



        #endregion ***** Columns ***

        #region ***** Parents ***
        /// <summary>
        /// Lazy caches for the parent getters; each stays null until its getter first finds a row,
        /// and none is cleared when the matching key property changes later.
        /// </summary>
        private Job _Job;  //tbJob
        private Noncorporate _Noncorporate;  //tbNoncorporate
        private Corporate _Corporate;  //tbCorporate
        private AddressLocation _AddressLocation;  //tbAddressLocation
        private Currency _Currency;  //tbCurrency
        /// <summary>
        /// Kept apart from _Job because CostAllocation and JobFK can point at different jobs, so
        /// one cache cannot serve both getters.
        /// </summary>
        private Job _CostAllocationValue;  //tbJob

        #endregion *** Parents ***


        /// <summary>
        /// Create a blnk JobHotelStay
        /// </summary>
        public JobHotelStay() { }


        public string _ModelName { get { return "JobHotelStay"; } }
        public string _TableName { get { return "tbJobHotelStay"; } }
        /// <summary>
        /// Ends with "EntryID=" so the caller must append the numeric id to get a complete query.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM viwJobHotelStay WHERE EntryID="; } }

        /// <summary>
        /// Uses the flat form without parents; for example "[Reference]='A''B'" becomes
        /// "[Reference]='AB'" because the final Replace deletes every doubled quote.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("') + N'", "'+")
                .Replace("N'", "'")
                .Replace("''", "");
        }

        /// <summary>
        /// Parents are nested by default here, so every parent getter may run a database query;
        /// "'{null}'" becomes NULL only where {null} sits directly between quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("') + N'", "'+")
                .Replace("N'", "'")
                .Replace("'{null}'", "NULL")
                .Replace("') + N'", "'+")
                .Replace("N'", "'");
        }

        /// <summary>
        /// Keys whose foreign key is below 1 or null are left out entirely, while other empty
        /// values print {null}; for EntryID 0, JobFK 5 and no parents the text starts
        /// "[EntryID]={null},[JobFK]=5". With withParents true each key holds the parent's own text
        /// in quotes, built recursively with the same flag. If a parent lookup finds no row, its
        /// getter returns null and the nested call throws NullReferenceException. Dates and
        /// decimals are formatted with the current culture, so separators follow the thread's
        /// locale.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            // CreatedBy, CreatedOn, UpdatedBy and UpdatedOn keep their key with an empty value
            // when null, unlike the fields that print {null}.
            return ""  //JobHotelStay
                + "[EntryID]=" + (this.EntryID < 1 ? "{null}" : EntryID + "")
                + (this.JobFK<1 ? ""  : !withParents ? ",[JobFK]=" + JobFK + "" : ",[JobFK]='" + JobJobFK.ToStringUrlParameters(withParents) + "'")

                + (this.NoncorporateFK<1 ? ""  : withParents ? ",[NoncorporateFK]='" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "'" : ",[NoncorporateFK]=" + NoncorporateFK + "")

                + (this.HotelFK<1? "" : withParents ? ",[HotelFK]='" + CorporateHotelFK.ToStringUrlParameters(withParents) + "'" : ",[HotelFK]=" + HotelFK + "")
                
                + (this.HotelLocationFK<1 ? "" : withParents ? ",[HotelLocationFK]='" + AddressLocationHotelLocationFK.ToStringUrlParameters(withParents) + "'" : ",[HotelLocationFK]=" + HotelLocationFK + "")
                
                + ",[CheckinDate]='" + CheckinDate.ToString() + "'"
                + ",[CheckoutDate]='" + CheckoutDate.ToString() + "'"
                + ",[DailyRate]=" + (this.DailyRate==0 ? "{null}" : DailyRate + "")
                
                + (!CurrencyFK.HasValue ? "" : withParents ? ",[CurrencyFK]='" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "'" : ",[CurrencyFK]=" + CurrencyFK + "")
                
                + ",[Amount]=" + (this.Amount==0 ? "{null}" : Amount + "")
                
                + ",[TransDate]='" + TransDate.ToString() + "'"
                + ",[Reference]=" + (string.IsNullOrEmpty(this.Reference) ? "{null}" : "'" + Reference + "'")
                
                + ",[Notes]=" + (string.IsNullOrEmpty(this.Notes) ? "{null}" : "'" + Notes + "'")
                
                + ",[GuestCount]=" + (this.GuestCount<1 ? "{null}" : GuestCount + "")
                
                + ",[CreatedBy]=" + (!CreatedBy.HasValue ? "" : CreatedBy + "")
                + ",[CreatedOn]=" + (!CreatedOn.HasValue ? "" : "'" + CreatedOn + "'")
                + ",[UpdatedBy]=" + (!UpdatedBy.HasValue ? "" : UpdatedBy + "")
                + ",[UpdatedOn]=" + (!UpdatedOn.HasValue ? "" : "'" + UpdatedOn + "'")
                + ",[IsDeleted]=" + IsDeleted + ""
                + ",[SysRowVersion]=" + SysRowVersion + ""
                + ",[SysRef]=" + (string.IsNullOrEmpty(this.SysRef) ? "{null}" : "'" + SysRef + "'")

                + (!CostAllocation.HasValue ? "" : withParents ? ",[CostAllocation]='" + JobCostAllocation.ToStringUrlParameters(withParents) + "'" : ",[CostAllocation]=" + CostAllocation + "")

                + ",[ItemCount]=" + (!ItemCount.HasValue ? "{null}" : ItemCount + "")
                 

                //JobHotelStay
                + ""; //EndClass
        }

        /// <summary>
        /// Same as ToStringUrlParameters with parents left out.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters();
        }


        #region ***** Parent classes ***

        /// <summary>
        /// Fetch the record (if any) from the Job where [EntyID] = JobFK
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("JobHotelStayJobFKs")]
        public virtual Job JobJobFK
        {
            // A foreign key below 1 means no parent, so no query runs.
            get
            {
                if (this.JobFK < 1) return null;
                // FirstOrDefault yields null when the query returns no rows; the cache then stays
                // null and the next read queries again.
                if (_Job == null) _Job = DTO.Job_X("SELECT * FROM viwJob WHERE EntryID=" + JobFK).FirstOrDefault();
                return _Job;
            }
        }
        /// <summary>
        /// Fetch the record (if any) from the Noncorporate where [EntyID] = NoncorporateFK
        /// </summary>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobHotelStayNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            // Keys below 1 are treated as no parent and skip the query.
            get
            {
                if (this.NoncorporateFK < 1) return null;
                // Caches only a found record; a missing one is looked up again on every read.
                if (_Noncorporate == null) _Noncorporate = DTO.Noncorporate_X("SELECT * FROM viwNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault();
                return _Noncorporate;
            }
        }
        /// <summary>
        /// Fetch the record (if any) from the Corporate where [EntyID] = HotelFK
        /// </summary>
        [ForeignKey("HotelFK")]
        [InverseProperty("JobHotelStayHotelFKs")]
        public virtual Corporate CorporateHotelFK
        {
            // The hotel is read from the Corporate view, keyed by HotelFK.
            get
            {
                if (this.HotelFK < 1) return null;
                // Reuses the cached Corporate after the first found row, even if HotelFK changes
                // later.
                if (_Corporate == null) _Corporate = DTO.Corporate_X("SELECT * FROM viwCorporate WHERE EntryID=" + HotelFK).FirstOrDefault();
                return _Corporate;
            }
        }
        /// <summary>
        /// Fetch the record (if any) from the AddressLocation where [EntyID] = HotelLocationFK
        /// </summary>
        [ForeignKey("HotelLocationFK")]
        [InverseProperty("JobHotelStayHotelLocationFKs")]
        public virtual AddressLocation AddressLocationHotelLocationFK
        {
            // HotelLocationFK below 1 returns null without a query.
            get
            {
                if (this.HotelLocationFK < 1) return null;
                // Found rows are cached in _AddressLocation for the life of this instance.
                if (_AddressLocation == null) _AddressLocation = DTO.AddressLocation_X("SELECT * FROM viwAddressLocation WHERE EntryID=" + HotelLocationFK).FirstOrDefault();
                return _AddressLocation;
            }
        }
        /// <summary>
        /// Fetch the record (if any) from the Currency where [EntyID] = CurrencyFK
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobHotelStayCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // The nullable key is only checked for a value, so a CurrencyFK of 0 still runs a
            // query with EntryID=0.
            get
            {
                if (!this.CurrencyFK.HasValue) return null;
                // Nullable interpolation prints the bare number, such as "EntryID=3".
                if (_Currency == null) _Currency = DTO.Currency_X("SELECT * FROM viwCurrency WHERE EntryID=" + CurrencyFK).FirstOrDefault();
                return _Currency;
            }
        }
        /// <summary>
        /// Fetch the record (if any) from the Job where [EntyID] = CostAllocation
        /// </summary>
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobHotelStayCostAllocations")]
        public virtual Job JobCostAllocation
        {
            // Checks HasValue only, so any stored number, including 0 or negative, is sent to the
            // query.
            get
            {
                if (!this.CostAllocation.HasValue) return null;
                // Uses the same DTO.Job_X path as JobJobFK but caches into its own field.
                if (_CostAllocationValue == null) _CostAllocationValue = DTO.Job_X("SELECT * FROM viwJob WHERE EntryID=" + CostAllocation).FirstOrDefault();
                return _CostAllocationValue;
            }
        }

        #endregion *** Parent classes ***


        #region ***** ChildrenRestClasses *** 

        /// <summary>
        /// Static, so a new name set through SysDataSP applies to every instance and every later
        /// EXEC string in the process.
        /// </summary>
        private static string DB = "dbaErpUdata.SysDataSP";
        public static string SysDataSP
        {
            // Readable only inside this class, so callers can point the builders at another
            // procedure without reading the current name.
            private get { return DB; }
            set { DB = value; }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, such as O'Neil
        /// becoming O''Neil; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fetch All JobHotelStay (get_JobHotelStayAll)
        /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            // Builds "EXEC <proc>
            // 'get_JobHotelStayAll','<user>','<session>',<search>,<page>,<size>"; ALL("", 2, 25)
            // ends with ",2,25". Session values are placed inside quotes as returned.
            return "EXEC "+SysDataSP+" 'get_JobHotelStayAll'"
                +",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                +",'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                +"," + Utils.valNull(EscapeSql(search))
                +"," + pageNo.ToString(CultureInfo.InvariantCulture)
                +"," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Fetch JobHotelStay First id=0 (get_JobHotelStayFirst) 
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same argument order as the other row builders: user, session, search, then id,
            // formatted invariantly so digits never pick up locale separators.
            return "EXEC "+SysDataSP+" 'get_JobHotelStayFirst'"
                +",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                +",'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                +"," + Utils.valNull(EscapeSql(search))
                + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Fetch JobHotelStay Last id=0 (get_JobHotelStayLast)
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the procedure action name; the id and search are
            // passed the same way.
            return "EXEC "+SysDataSP+" 'get_JobHotelStayLast'"
                +",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                +",'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                +"," + Utils.valNull(EscapeSql(search))
                + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Fetch JobHotelStay Previous EntryID=n (get_JobHotelStayPrevious) 
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // The id is the current EntryID, which the procedure uses as the point to step back
            // from.
            return "EXEC "+SysDataSP+" 'get_JobHotelStayPrevious'"
                +",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                +",'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                +"," + Utils.valNull(EscapeSql(search))
                + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Fetch JobHotelStay Next EntryID=n (get_JobHotelStayNext)
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Mirrors RowPrevious with the forward action, so both need the same search text to
            // walk a consistent list.
            return "EXEC "+SysDataSP+" 'get_JobHotelStayNext'"
                +",'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                +",'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                +"," + Utils.valNull(EscapeSql(search))
                + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion ***** ChildrenRestClasses *** 


        /// <summary>
        /// All columns are plain get/set wrappers with no checks, so any range rules come only from
        /// the database or callers.
        /// </summary>
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public DateTime CheckinDate { get { return _CheckinDate; } set { _CheckinDate = value; } }
        public DateTime CheckoutDate { get { return _CheckoutDate; } set { _CheckoutDate = value; } }
        public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public decimal DailyRate { get { return _DailyRate; } set { _DailyRate = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// A byte, so values above 255 cannot be stored; 0 prints as {null} in the text form.
        /// </summary>
        public byte GuestCount { get { return _GuestCount; } set { _GuestCount = value; } }
        public int HotelFK { get { return _HotelFK; } set { _HotelFK = value; } }
        public int HotelLocationFK { get { return _HotelLocationFK; } set { _HotelLocationFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
        /// <summary>
        /// Setting this does not refresh JobJobFK once a job has been cached.
        /// </summary>
        public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
        public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string Reference { get { return _Reference; } set { _Reference = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
    #endregion ***** TABLE *****

}
