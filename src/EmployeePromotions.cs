/*
 * Maps one row of the promotions table and turns it into text in several forms.
 * ToStringUrlParameters builds a "{key=value||...}" string, and ToString, ToStringJson and
 * ToStringUrl rewrite its delimiters for their own uses. Parent properties fetch the related row
 * through a DTO query on first read and keep it in a private backing field. With withParents set,
 * serialization reads those properties, so it can run nested queries. The child methods issue REST
 * GETs, and the static methods build the stored procedure call text for the list, using the
 * current session's user and session ID.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbEmployeePromotions", Schema="dbo")]
	public class EmployeePromotions
	{
		private static string SysDataSP = "SYS_DATA_SP_PLACEHOLDER";

		public string _ModelName { get { return "EmployeePromotions"; } }
		public string _TableName { get { return "tbEmployeePromotions"; } }
		/// <summary>
		/// Most columns carry an underscore prefix here but the rank, review, approval and count
		/// columns do not, so the list must match the real column names rather than the property
		/// names.
		/// </summary>
		public string _SelectSQL { get { return "a._EntryID, a._EmployeeFK, a._FromGLFK, a._ToGLFK, a._EffectiveDate, a._Notes, a._CreatedBy, a._CreatedOn, a._UpdatedBy, a._UpdatedOn, a._IsDeleted, a._SysRowVersion, a._SysRef, a.FromRankFK, a.ToRankFK, a.ReviewedBy, a.ReviewedOn, a.ApprovedBy, a.ApprovedOn, a.ChangesCount"; } }

		/// <summary>
		/// Serialization treats any value below 1 as unsaved and writes -1 instead.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// For these three keys, values below 1 mean there is no parent: the key is left out of the
		/// serialized text and the parent getter returns null.
		/// </summary>
		public int EmployeeFK { get; set; }
		public int FromGLFK { get; set; }
		public int ToGLFK { get; set; }
		public System.DateTime EffectiveDate { get; set; }
		public string Notes { get; set; }
		public System.Nullable<int> CreatedBy { get; set; }
		public System.Nullable<System.DateTime> CreatedOn { get; set; }
		public System.Nullable<int> UpdatedBy { get; set; }
		public System.Nullable<System.DateTime> UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// For the nullable keys, HasValue alone decides, so a stored 0 is still serialized and
		/// still looked up.
		/// </summary>
		public System.Nullable<int> FromRankFK { get; set; }
		public System.Nullable<int> ToRankFK { get; set; }
		public System.Nullable<int> ReviewedBy { get; set; }
		public System.Nullable<System.DateTime> ReviewedOn { get; set; }
		public System.Nullable<int> ApprovedBy { get; set; }
		public System.Nullable<System.DateTime> ApprovedOn { get; set; }
		public System.Nullable<byte> ChangesCount { get; set; }

		/// <summary>
		/// Every "{" becomes "?", including those inside null markers. For example,
		/// "{entryID=5||notes={null}||...}" becomes "?entryID=5&amp;notes=?null}&amp;...}", and the
		/// closing brace stays.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("||","&").Replace("{","?").Replace("\r\n",""); }
		public string ToStringJson(bool withParents = true) {return ToStringUrlParameters(withParents).Replace("||","&").Replace("{","?").Replace("\"","\\u0022").Replace("'","''").Replace("%","%25"); }
		/// <summary>
		/// Missing keys are omitted entirely, while other empty fields are written as "{null}".
		/// With withParents set, each present key is replaced by the parent's own serialization
		/// with the same flag, which reads the lazy getters. The referenced row must exist, because
		/// the result is used directly. EffectiveDate and the nullable dates use the current
		/// culture's default format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "{"
			+ ("entryID=" + (EntryID >= 1 ? EntryID.ToString() : "-1") + "||")
			+ (EmployeeFK < 1 ? "" : withParents ? "employee_X=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "||" : "employeeFK=" + (EmployeeFK).ToString() + "||")
			+ (FromGLFK < 1 ? "" : withParents ? "payGrade_fROMGLFK_X=" + PayGradeFromGLFK.ToStringUrlParameters(withParents) + "||" : "fromGLFK=" + (FromGLFK).ToString() + "||")
			+ (ToGLFK < 1 ? "" : withParents ? "payGrade_tOGLFK_X=" + PayGradeToGLFK.ToStringUrlParameters(withParents) + "||" : "toGLFK=" + (ToGLFK).ToString() + "||")
			+ "effectiveDate=" + EffectiveDate + "||"
			 + (string.IsNullOrEmpty(Notes) ? "notes={null}||" : "notes=" + Notes + "||") 
			 + (!CreatedBy.HasValue ? "createdBy={null}||" : "createdBy=" + (CreatedBy).ToString() + "||") 
			 + (!CreatedOn.HasValue ? "createdOn={null}||" : "createdOn=" + (CreatedOn).ToString() + "||") 
			 + (!UpdatedBy.HasValue ? "updatedBy={null}||" : "updatedBy=" + (UpdatedBy).ToString() + "||") 
			 + (!UpdatedOn.HasValue ? "updatedOn={null}||" : "updatedOn=" + (UpdatedOn).ToString() + "||") 
			+ "isDeleted=" + (IsDeleted).ToString() + "||"
			+ "sysRowVersion=" + (SysRowVersion).ToString() + "||"
			 + (string.IsNullOrEmpty(SysRef) ? "sysRef={null}||" : "sysRef=" + SysRef + "||") 
			 + (!FromRankFK.HasValue ? "" : withParents ? "rank_fromRank_X=" + RankFromRankFK.ToStringUrlParameters(withParents) + "||" : "fromRankFK=" + (FromRankFK).ToString() + "||")
			 + (!ToRankFK.HasValue ? "" : withParents ? "rank_toRank_X=" + RankToRankFK.ToStringUrlParameters(withParents) + "||" : "toRankFK=" + (ToRankFK).ToString() + "||")
			 + (!ReviewedBy.HasValue ? "" : withParents ? "noncorporate_Reviewed_X=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "||" : "reviewedBy=" + (ReviewedBy).ToString() + "||")
			 + (!ReviewedOn.HasValue ? "reviewedOn={null}||" : "reviewedOn=" + (ReviewedOn).ToString() + "||") 
			 + (!ApprovedBy.HasValue ? "" : withParents ? "noncorporate_Approved_X=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "||" : "approvedBy=" + (ApprovedBy).ToString() + "||")
			 + (!ApprovedOn.HasValue ? "approvedOn={null}||" : "approvedOn=" + (ApprovedOn).ToString() + "||") 
			 + (!ChangesCount.HasValue ? "changesCount={null}||" : "changesCount=" + (ChangesCount).ToString() + "||") 
			+ "Format=Settings_only_for_datatables_server_side"
			+ "}";
		}
		/// <summary>
		/// "||" is removed with no separator, so pairs run together, for example
		/// "entryID=5employeeFK=3effectiveDate=...". Null markers appear as "null}", and the
		/// closing brace remains.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("{","").Replace("Format=Settings_only_for_datatables_server_side","").Replace("||",""); }

		#region Children Relations
	/// <summary>
	/// The URL names only the child resource. Rows are limited to this promotion only if the caller
	/// puts that condition in sqlFilter, which is appended as the s query value without encoding.
	/// </summary>
	public virtual async Task<System.Collections.Generic.ICollection<EmployeePromotionsProcessing >> EmployeePromotionsProcessingEmployeePromotionsFKs(string sqlFilter="")
	{
		string url = "EmployeePromotionsProcessing" + (string.IsNullOrEmpty(sqlFilter) ? "" : "?s=" + sqlFilter);
		return await RESTFul.GET<System.Collections.Generic.ICollection<EmployeePromotionsProcessing>>(url);
	}
	/// <summary>
	/// Same pattern as above, for the exception child resource.
	/// </summary>
	public virtual async Task<System.Collections.Generic.ICollection<EmployeePromotionsProcessingException >> EmployeePromotionsProcessingExceptionEmployeePromotionsFKs(string sqlFilter="")
	{
		string url = "EmployeePromotionsProcessingException" + (string.IsNullOrEmpty(sqlFilter) ? "" : "?s=" + sqlFilter);
		return await RESTFul.GET<System.Collections.Generic.ICollection<EmployeePromotionsProcessingException>>(url);
	}
	/// <summary>
	/// Same pattern as above, for pay grade employee rows.
	/// </summary>
	public virtual async Task<System.Collections.Generic.ICollection<PayGradeEmployee >> PayGradeEmployeeEmployeePromotionsFKs(string sqlFilter="")
	{
		string url = "PayGradeEmployee" + (string.IsNullOrEmpty(sqlFilter) ? "" : "?s=" + sqlFilter);
		return await RESTFul.GET<System.Collections.Generic.ICollection<PayGradeEmployee>>(url);
	}
		#endregion
		#region Parent Relations

	/// <summary>
	/// The cache is filled on first read and never refreshed. If EmployeeFK changes after loading,
	/// the old Employee is still returned. A lookup that finds nothing leaves the field null, so
	/// the query runs again on the next read.
	/// </summary>
	private Employee _EmployeeEmployeeFK;
	[InverseProperty("EmployeePromotionsEmployeeFKs")]
	[ForeignKey("EmployeeFK")]
	public virtual Employee EmployeeEmployeeFK { get {if (EmployeeFK >= 1) return _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE entryID=" + EmployeeFK.ToString()).FirstOrDefault()); else return null;} }

	/// <summary>
	/// From and to pay grades read the same table but keep separate caches, so equal keys still
	/// cause two queries.
	/// </summary>
	private PayGrade _PayGradeFromGLFK;
	[InverseProperty("EmployeePromotionsFromGLFKs")]
	[ForeignKey("FromGLFK")]
	public virtual PayGrade PayGradeFromGLFK { get {if (FromGLFK >= 1) return _PayGradeFromGLFK ?? (_PayGradeFromGLFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE entryID=" + FromGLFK.ToString()).FirstOrDefault()); else return null;} }

	private PayGrade _PayGradeToGLFK;
	[InverseProperty("EmployeePromotionsToGLFKs")]
	[ForeignKey("ToGLFK")]
	public virtual PayGrade PayGradeToGLFK { get {if (ToGLFK >= 1) return _PayGradeToGLFK ?? (_PayGradeToGLFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE entryID=" + ToGLFK.ToString()).FirstOrDefault()); else return null;} }

	/// <summary>
	/// Loaded whenever FromRankFK has any value, unlike the pay grade getters, which also require
	/// the key to be at least 1.
	/// </summary>
	private Rank _RankFromRankFK;
	[InverseProperty("EmployeePromotionsFromRankFKs")]
	[ForeignKey("FromRankFK")]
	public virtual Rank RankFromRankFK { get {if (FromRankFK.HasValue) return _RankFromRankFK ?? (_RankFromRankFK = DTO.Rank_X("SELECT * FROM tbRank WHERE entryID=" + FromRankFK.ToString()).FirstOrDefault()); else return null;} }

	private Rank _RankToRankFK;
	[InverseProperty("EmployeePromotionsToRankFKs")]
	[ForeignKey("ToRankFK")]
	public virtual Rank RankToRankFK { get {if (ToRankFK.HasValue) return _RankToRankFK ?? (_RankToRankFK = DTO.Rank_X("SELECT * FROM tbRank WHERE entryID=" + ToRankFK.ToString()).FirstOrDefault()); else return null;} }

	/// <summary>
	/// Reviewer and approver keys are looked up in tbNoncorporate. Each has its own cache and
	/// follows the same rule of querying again when no row is found.
	/// </summary>
	private Noncorporate _NoncorporateReviewedBy;
	[InverseProperty("EmployeePromotionsReviewedBys")]
	[ForeignKey("ReviewedBy")]
	public virtual Noncorporate NoncorporateReviewedBy { get {if (ReviewedBy.HasValue) return _NoncorporateReviewedBy ?? (_NoncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE entryID=" + ReviewedBy.ToString()).FirstOrDefault()); else return null;} }

	private Noncorporate _NoncorporateApprovedBy;
	[InverseProperty("EmployeePromotionsApprovedBys")]
	[ForeignKey("ApprovedBy")]
	public virtual Noncorporate NoncorporateApprovedBy { get {if (ApprovedBy.HasValue) return _NoncorporateApprovedBy ?? (_NoncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE entryID=" + ApprovedBy.ToString()).FirstOrDefault()); else return null;} }
		#endregion
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EmployeePromotions_List @SysDataSP=" + SysDataSP + ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @CallerSessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchOptions=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EmployeePromotions_List @SysDataSP=" + SysDataSP + ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @CallerSessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SearchOptions=" + Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EmployeePromotions_List @SysDataSP=" + SysDataSP + ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @CallerSessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SearchOptions=" + Utils.valNull(search)
                + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EmployeePromotions_List @SysDataSP=" + SysDataSP + ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @CallerSessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SearchOptions=" + Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EmployeePromotions_List @SysDataSP=" + SysDataSP + ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @CallerSessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @SearchOptions=" + Utils.valNull(search)
                + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
   }
}
