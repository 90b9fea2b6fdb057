/*
 * Models one row of the tbMdaValidation table and builds SQL command text and readable strings
 * from its values. The static query builders (ALL and the four Row methods) all produce an EXEC of
 * the shared SysDataSP procedure. They pass the session user and session id, name
 * 'tp_2_MdaValidation_Search' as the target, and add paging or navigation arguments.
 * ToStringUrlParameters is the one formatter; ToString, ToStringJson and ToStringUrl only
 * post-process its output. The parent MdaPayment row is fetched lazily through DTO the first time
 * it is read and then kept in a private field.
 */
using System.Linq;
using ErpWeb.Services.MyCode;

using System;

using System.Diagnostics;

using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
[Table("tbMdaValidation", Schema = "dbo")]
public partial class MdaValidation
{

        public MdaValidation() {
        }


/// <summary>
/// Static, so one value is shared by every instance. Every query string this class builds starts
/// with "EXEC " plus this procedure name, so changing it through SysDataSP redirects all later
/// calls.
/// </summary>
private static string _SysDataSP = "sp_1_App_SysData";
public string _ModelName { 
	            get { return "MdaValidation"; } 
}
public string _TableName { 
	            get {return "tbMdaValidation"; } 
}	            
/// <summary>
/// Returns every column with no WHERE clause, so a caller must append its own filter to narrow the
/// rows.
/// </summary>
public string _SelectSQL {
	            get 
	            { return "SELECT tbMdaValidation.* FROM tbMdaValidation "; } 
}
       
        /// <summary>
        /// Key of the row. ToStringUrlParameters treats any value below 1 as unset and leaves it
        /// out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MdaPaymentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _ActualAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        /// <summary>
        /// Drops the "MdaValidation?" prefix and every "&amp;". For example, EntryID 5,
        /// ActualAmount 12.5 and SysRowVersion 3 give
        /// "EntryID=5ActualAmount=12.5IsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters(false).Replace(Environment.NewLine,"").Replace("MdaValidation?", "").Replace("&","");
        }
        public string ToStringJson(bool withParents = true) {
            // Turns every "=" into ":" and removes all underscores, so a SysRef of "A_1" is
            // printed as "SysRef:A1". Because withParents defaults to true here, the call reads
            // MdaPaymentMdaPaymentFK and may run a database query.
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "").Replace("MdaValidation?", "").Replace("&", "&").Replace("=", ":").Replace("_", "");
        }
        /// <summary>
        /// Skips ids below 1, a zero amount, null nullable values and an empty SysRef. IsDeleted
        /// and SysRowVersion are always written, and an extra "&amp;" always closes the string.
        /// When withParents is true, the parent's own parameter string is nested in place of the
        /// bare key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
           return "MdaValidation?"
			+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
			+ (MdaPaymentFK < 1 ? "" : withParents? "MdaPaymentMdaPaymentFK="+MdaPaymentMdaPaymentFK.ToStringUrlParameters(withParents)+"&": "MdaPaymentFK=" + MdaPaymentFK + "&")
			+ (ActualAmount == 0  ? ""  : "ActualAmount=" + ActualAmount + "&")
			+ (!CreatedBy.HasValue ? "": "CreatedBy=" + CreatedBy + "&")
			+ (!CreatedOn.HasValue ? "": "CreatedOn=" + CreatedOn + "&")
			+ (!UpdatedBy.HasValue ? "": "UpdatedBy=" + UpdatedBy + "&")
			+ (!UpdatedOn.HasValue ? "": "UpdatedOn=" + UpdatedOn + "&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion=" + SysRowVersion + "&"
			+ (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
			+ "&"
			;
        }
		/// <summary>
		/// Same as ToString except that newlines are not stripped. The ToStringUrlParameters output
		/// contains none unless a value itself holds one.
		/// </summary>
		public string ToStringUrl() {
           return ToStringUrlParameters(false).Replace("MdaValidation?", "").Replace("&", "");
        }
		
        /// <summary>
        /// Outside code can set the procedure name, but only this class can read it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize=25)
        {
			return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_MdaValidation_Search' "
				+ ",@_Filter = " + Utils.valNull(search)
				+ ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_MdaValidation_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_MdaValidation_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_MdaValidation_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_PreviousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_MdaValidation_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_NextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cache for the parent row, filled on the first read of MdaPaymentMdaPaymentFK.
        /// </summary>
        private ErpWeb.Services.Models.MdaPayment _MdaPayment;
        [ForeignKey("MdaPaymentFK"),InverseProperty("MdaValidationMdaPaymentFKs")]
		public virtual ErpWeb.Services.Models.MdaPayment MdaPaymentMdaPaymentFK
        {
            // With a key below 1 it returns null and runs no query. Otherwise it runs the DTO
            // select only while the cache is null. If no row matches, FirstOrDefault leaves the
            // cache null, so the query runs again on the next read. A loaded row stays cached even
            // if MdaPaymentFK changes afterwards.
            get { return MdaPaymentFK >= 1? _MdaPayment ?? (_MdaPayment = DTO.MdaPayment_X("SELECT * FROM tbMdaPayment WHERE EntryID = "+MdaPaymentFK).FirstOrDefault()) : null; }
        }
	
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public decimal ActualAmount { get { return _ActualAmount; } set { _ActualAmount = value; } }
	    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	    public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
	    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	    public int MdaPaymentFK { get { return _MdaPaymentFK; } set { _MdaPaymentFK = value; } }
	    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
	    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	    public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
