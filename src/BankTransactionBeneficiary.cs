/*
 * Represents one beneficiary line of a bank transaction, stored in tbBankTransactionBeneficiary,
 * as a set of plain backing-field properties. The related bank transaction, customer, revenue and
 * posting chart rows are loaded lazily by building a SELECT on their EntryID and caching the first
 * row returned. ToStringUrlParameters builds one query-string-like text from the field values, and
 * ToString, ToStringJson and ToStringUrl each rewrite that text with character replacements. The
 * static methods at the end only build "exec sp_SELECT" command text from the static SysDataSP and
 * session values; they run nothing, and every instance shares that one SysDataSP.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Data.SqlClient;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using static ErpWeb.Services.MyCode.Utils;

    [Table("tbBankTransactionBeneficiary", Schema = "dbo")]
    public class BankTransactionBeneficiary
    {   
		#region 1: Simple Properties  
 
        /// <summary>
        /// ToStringUrlParameters treats any value of zero or below as no key and writes the literal
        /// text null in its place.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int _EntryID;        
        /// <summary>
        /// Return or Set _EntryID. 
        /// Database: EntryID int null
        ///  1: MetaData
        ///</summary>
        public int EntryID
        { 
            get { return _EntryID; } 
            set { _EntryID = value; } 
        } 
 
        /// <summary>
        /// Values below 1 count as unset: ToStringUrlParameters leaves the field out, and
        /// BankTransactionBankTransactionFK returns null without querying.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int _BankTransactionFK;        
        /// <summary>
        /// Return or Set _BankTransactionFK. 
        /// Database: BankTransactionFK int not null
        ///  1: MetaData
        ///</summary>
        public int BankTransactionFK
        { 
            get { return _BankTransactionFK; } 
            set { _BankTransactionFK = value; } 
        } 
 
        /// <summary>
        /// Holds the EntryID of a tbCustomer row, which CustomerBeneficiary loads; as with
        /// BankTransactionFK, values below 1 mean there is no beneficiary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int _Beneficiary;        
        /// <summary>
        /// Return or Set _Beneficiary. 
        /// Database: Beneficiary int not null
        ///  1: MetaData
        ///</summary>
        public int Beneficiary
        { 
            get { return _Beneficiary; } 
            set { _Beneficiary = value; } 
        } 
 
        /// <summary>
        /// A zero amount is left out of the string output, so in that text a zero amount looks the
        /// same as a missing one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        decimal _Amount;        
        /// <summary>
        /// Return or Set _Amount. 
        /// Database: Amount money not null
        ///  1: MetaData
        ///</summary>
        public decimal Amount
        { 
            get { return _Amount; } 
            set { _Amount = value; } 
        } 
 
        /// <summary>
        /// Unlike the int keys, any non-null value, including 0, makes RevenueRevenueFK run a
        /// lookup; null means there is no revenue link.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _RevenueFK;        
        /// <summary>
        /// Return or Set _RevenueFK. 
        /// Database: RevenueFK int null
        ///  1: MetaData
        ///</summary>
        public int? RevenueFK
        { 
            get { return _RevenueFK; } 
            set { _RevenueFK = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _AgencyCode;        
        /// <summary>
        /// Return or Set _AgencyCode. 
        /// Database: AgencyCode nvarchar(8) null
        ///  1: MetaData
        ///</summary>
        public string AgencyCode
        { 
            get { return _AgencyCode; } 
            set { _AgencyCode = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _RevenueCode;        
        /// <summary>
        /// Return or Set _RevenueCode. 
        /// Database: RevenueCode nvarchar(50) null
        ///  1: MetaData
        ///</summary>
        public string RevenueCode
        { 
            get { return _RevenueCode; } 
            set { _RevenueCode = value; } 
        } 

        /// <summary>
        /// As with RevenueFK, null means no posting chart, and any other value triggers the lookup
        /// in PostingChartPostingChartFK.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _PostingChartFK;        
        /// <summary>
        /// Return or Set _PostingChartFK. 
        /// Database: PostingChartFK int null
        ///  1: MetaData
        ///</summary>
        public int? PostingChartFK
        { 
            get { return _PostingChartFK; } 
            set { _PostingChartFK = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _Notes;        
        /// <summary>
        /// Return or Set _Notes. 
        /// Database: Notes nvarchar(max) null
        ///  1: MetaData
        ///</summary>
        public string Notes
        { 
            get { return _Notes; } 
            set { _Notes = value; } 
        } 

        /// <summary>
        /// The four audit fields below are left out of ToStringUrlParameters output while they are
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _CreatedBy;        
        /// <summary>
        /// Return or Set _CreatedBy. 
        /// Database: CreatedBy int null
        ///  2: AuditDetail
        ///</summary>
        public int? CreatedBy
        { 
            get { return _CreatedBy; } 
            set { _CreatedBy = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        DateTime? _CreatedOn;        
        /// <summary>
        /// Return or Set _CreatedOn. 
        /// Database: CreatedOn datetime null
        ///  2: AuditDetail
        ///</summary>
        public DateTime? CreatedOn
        { 
            get { return _CreatedOn; } 
            set { _CreatedOn = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _UpdatedBy;        
        /// <summary>
        /// Return or Set _UpdatedBy. 
        /// Database: UpdatedBy int null
        ///  2: AuditDetail
        ///</summary>
        public int? UpdatedBy
        { 
            get { return _UpdatedBy; } 
            set { _UpdatedBy = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        DateTime? _UpdatedOn;        
        /// <summary>
        /// Return or Set _UpdatedOn. 
        /// Database: UpdatedOn datetime null
        ///  2: AuditDetail
        ///</summary>
        public DateTime? UpdatedOn
        { 
            get { return _UpdatedOn; } 
            set { _UpdatedOn = value; } 
        } 
 
        /// <summary>
        /// Unlike most fields, this one is written to the string output even when false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        bool _IsDeleted;        
        /// <summary>
        /// Return or Set _IsDeleted. 
        /// Database: IsDeleted bit not null
        ///  3: AuditSystem
        ///</summary>
        public bool IsDeleted
        { 
            get { return _IsDeleted; } 
            set { _IsDeleted = value; } 
        } 
 
        /// <summary>
        /// Written to the string output in every case, including when it is 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        long _SysRowVersion;        
        /// <summary>
        /// Return or Set _SysRowVersion. 
        /// Database: SysRowVersion timestamp null
        ///  3: AuditSystem
        ///</summary>
        public long SysRowVersion
        { 
            get { return _SysRowVersion; } 
            set { _SysRowVersion = value; } 
        } 
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _SysRef;        
        /// <summary>
        /// Return or Set _SysRef. 
        /// Database: SysRef nvarchar(max) null
        ///  3: AuditSystem
        ///</summary>
        public string SysRef
        { 
            get { return _SysRef; } 
            set { _SysRef = value; } 
        } 
 
#endregion

		#region 2: Model Helper 
       
        public string _ModelName { get { return "BankTransactionBeneficiary"; }}
        public string _TableName { get { return "tbBankTransactionBeneficiary"; }}
        /// <summary>
        /// The text ends with "WHERE " and reads from the view vBankTransactionBeneficiary, not
        /// from the table, so a caller has to append a condition before the text can run.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.vBankTransactionBeneficiary WHERE "; }}
#endregion
        
        #region 3: ToString() overriding
		/// <summary>
		/// The builder already separates fields with commas, so the "&amp;" replacement only
		/// changes ampersands inside text values such as Notes. Example:
		/// "?EntryID=5\",Amount=10\"}" becomes "EntryID=5,Amount=10}".
		/// </summary>
		public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("?", "")       // To fix page back issue with chrome, ie,  firefox browser.
                .Replace("&", ",")      // ""    ""
                .Replace("\"", ""); 
        }

        /// <summary>
        /// withParents defaults to true here, so key fields are expanded into the related objects'
        /// own text. The replacements run over the whole string, nested and free-text values
        /// included: "=" becomes ": ", double quotes become single quotes, and every "+" becomes a
        /// literal backslash-n. For example, "EntryID=5\"" becomes "EntryID: 5'".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "")       // To fix page back issue with chrome, ie,  firefox browser.
                .Replace("&", ",")      // ""    ""
                .Replace("=", ": ")      // ""    ""
                .Replace("\"", "'")       
                .Replace("+", @"\n");       
        }
        
        /// <summary>
        /// Starts with "?", appends ",Name=value" plus a double quote for each field that is set,
        /// and ends with "}". EntryID, IsDeleted and SysRowVersion are always written, and the last
        /// two use ", " with a space. Example: EntryID 0, BankTransactionFK 3, Amount 12.5,
        /// IsDeleted false, SysRowVersion 7 gives
        /// "?EntryID=null\",BankTransactionFK=3\",Amount=12.5\", IsDeleted=False\",
        /// SysRowVersion=7\"}". With withParents set, each key instead calls the related object's
        /// ToStringUrlParameters with the same flag. That reads the navigation properties, which
        /// may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string sJSON =
                "?" + (EntryID <= 0 ? "EntryID=" + "null" + "\"" : "EntryID=" + EntryID.ToString() + "\"") +
                (BankTransactionFK < 1 ? "" : withParents ? 
                                                            "," + "BankTransactionFK= " + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "" + "" + "" + "{" + "\"" :
                                                            "," + "BankTransactionFK=" + BankTransactionFK.ToString() + "\"") +
                
				(Beneficiary < 1 ? "" : withParents ? 
                                                            "," + "Beneficiary= " + CustomerBeneficiary.ToStringUrlParameters(withParents) + "" + "" + "" + "{" + "\"" :
                                                            "," + "Beneficiary=" + Beneficiary.ToString() + "\"") +
                
				(Amount == 0 ? "" : "," + "Amount=" + Amount.ToString() + "\"") +
                (RevenueFK == null ? "" : withParents ? 
                                                            "," + "RevenueFK= " + RevenueRevenueFK.ToStringUrlParameters(withParents) + "" + "" + "" + "{" + "\"" :
                                                            "," + "RevenueFK=" + RevenueFK.ToString() + "\"") +
                
				(string.IsNullOrEmpty(AgencyCode) ? "" : "," + "AgencyCode=" + AgencyCode + "\"") +
                (string.IsNullOrEmpty(RevenueCode) ? "" : "," + "RevenueCode=" + RevenueCode + "\"") +
                (PostingChartFK == null ? "" : withParents ? 
                                                            "," + "PostingChartFK= " + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "" + "" + "" + "{" + "\"" :
                                                            "," + "PostingChartFK=" + PostingChartFK.ToString() + "\"") +
                
				(string.IsNullOrEmpty(Notes) ? "" : "," + "Notes=" + Notes + "\"") +
                (CreatedBy == null ? "" : "," + "CreatedBy=" + CreatedBy.ToString() + "\"") +
                (CreatedOn == null ? "" : "," + "CreatedOn=" + CreatedOn.ToString() + "\"") +
                (UpdatedBy == null ? "" : "," + "UpdatedBy=" + UpdatedBy.ToString() + "\"") +
                (UpdatedOn == null ? "" : "," + "UpdatedOn=" + UpdatedOn.ToString() + "\"") +
                ", IsDeleted=" + IsDeleted.ToString() + "\"" +
                ", SysRowVersion=" + SysRowVersion.ToString() + "\"" +
                (string.IsNullOrEmpty(SysRef) ? "" : "," + "SysRef=" + SysRef + "\"") +
                "}";
            
            return sJSON;
        }

        /// <summary>
        /// Removes "?", every "}" and all double quotes, but leaves the commas. With the example
        /// above, "?EntryID=5\",Amount=10\"}" becomes "EntryID=5,Amount=10".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("}", "")
                .Replace("\"", "");
        }

#endregion

        #region 8: Special Clauses and Flags
		/// <summary>
		/// Queries only when BankTransactionFK is at least 1. It then builds a SELECT on
		/// tbBankTransaction by EntryID, passes it to DTO.BankTransaction_X and keeps the first
		/// row. If no row comes back, the cache stays null and the next get queries again. A cached
		/// object is kept even if BankTransactionFK changes later.
		/// </summary>
		[ForeignKey("BankTransactionFK")]
        [InverseProperty("BankTransactionBeneficiaryBankTransactionFKs")]
        public virtual BankTransaction BankTransactionBankTransactionFK
		{
			get
			{
                if (BankTransactionFK >= 1)
                {
                    if (_BankTransactionBankTransactionFK == null)
                        _BankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK.ToString()).FirstOrDefault();
                    return _BankTransactionBankTransactionFK;
                }
				else
					return null;
			}
		}
        /// <summary>
        /// Cache for BankTransactionBankTransactionFK; it is filled only by that getter.
        /// </summary>
        private BankTransaction _BankTransactionBankTransactionFK;

		/// <summary>
		/// Uses the same lazy pattern against tbCustomer, keyed by Beneficiary and guarded by a
		/// value of at least 1. The result is cached in _CustomerBeneficiary and is not refreshed
		/// when Beneficiary changes.
		/// </summary>
		[ForeignKey("Beneficiary")]
        [InverseProperty("BankTransactionBeneficiaryBeneficiarys")]
        public virtual Customer CustomerBeneficiary
		{
			get
			{
                if (Beneficiary >= 1)
                {
                    if (_CustomerBeneficiary == null)
                        _CustomerBeneficiary = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Beneficiary.ToString()).FirstOrDefault();
                    return _CustomerBeneficiary;
                }
				else
					return null;
			}
		}
        private Customer _CustomerBeneficiary;

		/// <summary>
		/// Guarded by RevenueFK being non-null rather than by a lower bound. ToString on the
		/// nullable value gives the bare number that goes into the SELECT on tbRevenue.
		/// </summary>
		[ForeignKey("RevenueFK")]
        [InverseProperty("BankTransactionBeneficiaryRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
		{
			get
			{
                if (RevenueFK != null)
                {
                    if (_RevenueRevenueFK == null)
                        _RevenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + RevenueFK.ToString()).FirstOrDefault();
                    return _RevenueRevenueFK;
                }
				else
					return null;
			}
		}
        private Revenue _RevenueRevenueFK;

		/// <summary>
		/// Uses the same null-guarded lazy load as RevenueRevenueFK, against tbPostingChart by
		/// PostingChartFK. The first row returned is cached in _PostingChartPostingChartFK.
		/// </summary>
		[ForeignKey("PostingChartFK")]
        [InverseProperty("BankTransactionBeneficiaryPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
                if (PostingChartFK != null)
                {
                    if (_PostingChartPostingChartFK == null)
                        _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault();
                    return _PostingChartPostingChartFK;
                }
				else
					return null;
			}
		}
        private PostingChart _PostingChartPostingChartFK;

#endregion

        #region 9: Data Source Options
        
        /// <summary>
        /// Static and set from MyCode.Consts.SysDataSP when the type is first used. Assigning
        /// SysDataSP therefore changes the procedure text for every later call in the process,
        /// whichever instance or thread makes it.
        /// </summary>
        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        
        // Data Source - Stored Procedure (SP)
        public static string SysDataSP { 
			get 
			{ return _SysDataSP; }
            set { _SysDataSP = value; }
		}

        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec sp_SELECT " + SysDataSP + 
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID) + "," +
                    " @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ",@Search = " + valNull(search) +
                    ",@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ",@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec sp_SELECT " + SysDataSP + 
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID) + "," +
                    " @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ",@Search = " +  valNull(search) +
                    ",@First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec sp_SELECT " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID) + "," +
                    " @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ",@Search = " +  valNull(search) +
                    ",@Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec sp_SELECT " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID) + "," +
                    " @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ",@Search = " + valNull(search) +
                    ",@Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec sp_SELECT " + SysDataSP +
                    " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID) + "," +
                    " @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ",@Search = " + valNull(search) +
                    ",@Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
#endregion

    }
}
