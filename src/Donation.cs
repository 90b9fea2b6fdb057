/*
 * Represents one row of dbo.tbDonation and builds the text of the commands that read it. The
 * static methods return EXEC strings for a settable stored procedure name, each carrying an action
 * keyword plus the session's user entry id and session id, so their output depends on the current
 * session. ToStringUrlParameters turns the instance's values into query-string pairs, which
 * ToString, ToStringJson and ToStringUrl then reshape. The donor, donation request and frequency
 * parents are loaded on first read through the DTO helpers and kept on the instance.
 */
using System.Linq;
using System;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The procedure name lives in a static field with a public setter, so assigning SysDataSP
    /// changes the procedure used by every ALL and Row call in the process. For example, ALL("", 2,
    /// 25) gives EXEC sp_Donation 'ALL', then the user entry id unquoted, the session id in single
    /// quotes, the Utils.valNull form of the search, then 2,25 in the invariant culture.
    /// </summary>
    [Table("tbDonation", Schema = "dbo")]
    public class Donation
    {
        /// <summary>
        /// Instantiates a new instance of this class.
        /// </summary>
        public Donation() { }
        /// <summary>
        /// SysDataSP
        /// </summary>
        static string _SysDataSP = "sp_Donation";
        /// <summary>
        /// SysDataSP
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowFirst
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowFirst', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowLast
        /// </summary>
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowLast', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowPrevious
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowPrevious', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowNext
        /// </summary>
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowNext', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public string _ModelName { get { return "Donation"; } }
        /// <summary>
        /// _TableName returns the tableName constant, which other code can read without an
        /// instance.
        /// </summary>
        public string _TableName { get { return tableName; } }
        public const string tableName = "tbDonation";
        /// <summary>
        /// Reads go through the vwDonation view rather than the mapped tbDonation table.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vwDonation"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// An EntryID below 1 is left out of ToStringUrlParameters, so an unsaved record with
        /// EntryID 0 writes no EntryID pair.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// DonorIndSector and ModelPrefixKey are never written by ToStringUrlParameters, so no
        /// ToString form shows them.
        /// </summary>
        public string DonorIndSector { get; set; }
        public string ModelPrefixKey { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DonorFK;
        /// <summary>
        /// A DonorFK below 1 means no donor: it is omitted and CustomerDonorFK returns null without
        /// a query. With withParents a set key is written as DonorCustomerDonorFK=(customer's own
        /// pairs), which loads the customer; if no row matches, that property is null and the
        /// nested call throws NullReferenceException.
        /// </summary>
        public int DonorFK { get { return _DonorFK; } set { _DonorFK = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DonationRequestFK;
        /// <summary>
        /// Follows the DonorFK rules, nesting the request's pairs inside
        /// DonationRequestDonationRequestFK=( ) when withParents is true.
        /// </summary>
        public int DonationRequestFK { get { return _DonationRequestFK; } set { _DonationRequestFK = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _AmountDonated;
        /// <summary>
        /// An amount of exactly zero is omitted, so zero and unset look alike; other amounts use
        /// the current culture, so 12.5 may be written 12,5.
        /// </summary>
        public decimal AmountDonated { get { return _AmountDonated; } set { _AmountDonated = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DonationCount;
        public int? DonationCount { get { return _DonationCount; } set { _DonationCount = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDonated;
        /// <summary>
        /// DateDonated, CreatedOn and UpdatedOn are written only when they have a value, in the
        /// current culture's date format.
        /// </summary>
        public DateTime? DateDonated { get { return _DateDonated; } set { _DateDonated = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DonorNotes;
        public string DonorNotes { get { return _DonorNotes; } set { _DonorNotes = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _MakeAnonymous;
        /// <summary>
        /// MakeAnonymous and IsRecurring are always written, as True or False.
        /// </summary>
        public bool MakeAnonymous { get { return _MakeAnonymous; } set { _MakeAnonymous = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRecurring;
        public bool IsRecurring { get { return _IsRecurring; } set { _IsRecurring = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyFK;
        /// <summary>
        /// Only HasValue is checked, so a FrequencyFK of 0 is still written and still queried,
        /// unlike the other keys, where values below 1 count as unset.
        /// </summary>
        public int? FrequencyFK { get { return _FrequencyFK; } set { _FrequencyFK = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        /// <summary>
        /// With only EntryID 5 set, the pairs are
        /// ?EntryID=5&amp;MakeAnonymous=False&amp;IsRecurring=False&amp;IsDeleted=False&amp;SysRowVersion=0&amp;
        /// with a trailing ampersand.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// For that example, ToString turns each &amp; into %26, and ToStringUrl drops the ? and
        /// turns &amp; and = into /, giving EntryID/5/MakeAnonymous/False/.../SysRowVersion/0/.
        /// ToStringJson defaults to withParents true, so it loads parents, and it writes % as %25
        /// and | as %7C.
        /// </summary>
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

		/// <summary>
		/// ToString
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("%3A", ":").Replace("%2F", "/").Replace("&", "%26"); }
		/// <summary>
		/// ToStringJson
		/// </summary>
		public string ToStringJson(bool withParents = true ) { return ToStringUrlParameters(withParents).Replace("%3A", ":").Replace("%2F", "/").Replace("%", "%25").Replace("%7C","|") .Replace("|", "%7C"); }
		/// <summary>
		/// ToStringUrlParameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false ) { return "?" 
		 + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString()+ "&") 
		 +(DonorFK < 1 ? "" : withParents ? "DonorCustomerDonorFK=(" + CustomerDonorFK.ToStringUrlParameters(withParents) + ")&" : "DonorFK=" + DonorFK.ToString() + "&") 
		 +(DonationRequestFK < 1 ? "" : withParents ? "DonationRequestDonationRequestFK=(" + DonationRequestDonationRequestFK.ToStringUrlParameters(withParents) + ")&" : "DonationRequestFK=" + DonationRequestFK.ToString() + "&") 
		 +(AmountDonated == decimal.Zero ? "" : "AmountDonated=" + AmountDonated.ToString() + "&") 
		 +(!DonationCount.HasValue ? "" : "DonationCount=" + DonationCount.ToString() + "&") 
		 +(!DateDonated.HasValue ? "" : "DateDonated=" + DateDonated.ToString() + "&") 
		 +(string.IsNullOrEmpty(DonorNotes) ? "" : "DonorNotes=" + DonorNotes + "&") 
		 +"MakeAnonymous=" + MakeAnonymous+ "&" 
		 +"IsRecurring=" + IsRecurring+ "&" 
		 +(!FrequencyFK.HasValue ? "" :  withParents ? "FrequencyFrequencyFK=(" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + ")&" : "FrequencyFK=" + FrequencyFK.ToString() + "&") 

		 +(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") 
		 +(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") 
		 +(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
		 +(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
		 +"IsDeleted=" + IsDeleted+ "&" 
		 +"SysRowVersion=" + SysRowVersion+ "&" 
		 +(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") 
		; }
		/// <summary>
		/// ToStringUrl
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace( "?", "").Replace( "&", "/").Replace("=","/"); }

        /// <summary>
        /// CustomerDonorFK
        /// </summary>
        Customer _CustomerDonorFK;
        /// <summary>
        /// The first read with a DonorFK of 1 or more runs a tbCustomer query through
        /// DTO.Customer_X, caches the first row and returns it afterwards. If no row is found, the
        /// field stays null and each read queries again. The cached customer stays even if DonorFK
        /// later changes.
        /// </summary>
        [InverseProperty("DonationDonorFKs")]
        [ForeignKey("DonorFK")]
        public virtual Customer CustomerDonorFK { get { return DonorFK < 1 ? null : _CustomerDonorFK == null ? _CustomerDonorFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + DonorFK.ToString()).FirstOrDefault() : _CustomerDonorFK; } }
        /// <summary>
        /// DonationRequestDonationRequestFK
        /// </summary>
        DonationRequest _DonationRequestDonationRequestFK;
        [InverseProperty("DonationDonationRequestFKs")]
        [ForeignKey("DonationRequestFK")]
        public virtual DonationRequest DonationRequestDonationRequestFK { get { return DonationRequestFK < 1 ? null : _DonationRequestDonationRequestFK == null ? _DonationRequestDonationRequestFK = DTO.DonationRequest_X("SELECT * FROM tbDonationRequest WHERE EntryID = " + DonationRequestFK.ToString()).FirstOrDefault() : _DonationRequestDonationRequestFK; } }
        /// <summary>
        /// FrequencyFrequencyFK
        /// </summary>
        Frequency _FrequencyFrequencyFK;
        /// <summary>
        /// Same load-and-cache pattern, but guarded by HasValue, so any present key, 0 included, is
        /// queried.
        /// </summary>
        [InverseProperty("DonationFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK { get { return !FrequencyFK.HasValue ? null : _FrequencyFrequencyFK == null ? _FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault() : _FrequencyFrequencyFK; } }

        /// <summary>
        /// These auto-properties are not written by ToStringUrlParameters, so no ToString form
        /// includes them.
        /// </summary>
        public decimal Amount { get; set; }
        public string BranchName { get; set; }
        public string ColName { get; set; }
        public DateTime? DonationOn { get; set; }
        public string DonorName { get; set; }
        public bool HasLocalContribution { get; set; }
        public string PaymentMethodRef { get; set; }
        public DateTime? ProjEndDate { get; set; }
        public DateTime? ProjStartDate { get; set; }
        public int? ProjectFK { get; set; }
        public string ReceiptNumber { get; set; }
        public decimal? ProjValue { get; set; }
        /// <summary>
        /// Deleted is a string separate from IsDeleted; nothing here keeps the two in agreement.
        /// </summary>
        public string Deleted { get; set; }
        public string DonationFlag { get; set; }
        public string ExcludeDonorFromDonorGroup { get; set; }
        public string PaymentMethod { get; set; }
    }
}
