/*
 * An entity for one processing step of a registration application, stored in
 * dbo.tbCacRegistrationAppnProcessing. It turns its fields into the query strings that the rest of
 * the code uses, and it builds requests for the data procedure named in SysDataSP. Its three
 * related records, the application, the action and the acting employee, are loaded from the
 * database the first time they are read and then kept on the instance. The display and URL strings
 * are all built from ToStringUrlParameters, which wraps the fields in "}" and "&{" markers that
 * the other methods strip or rewrite.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbCacRegistrationAppnProcessing", Schema="dbo")]
	public partial class CacRegistrationAppnProcessing
	{
		/// <summary>
		/// Caches for the navigation getters; null means not loaded yet. Setting a key later does
		/// not clear its cache, so a getter keeps returning the record it loaded first.
		/// </summary>
		private CacRegistrationAppn _CacRegistrationAppnCacRegistrationAppnFK;
		private CacRegistrationAppnProcessingAction _CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK;
		private Employee _EmployeeActionBy;

		public CacRegistrationAppnProcessing()
		{
		}

		/// <summary>
		/// Static, so every instance shares it, and the ALL and Row methods read it. The getter is
		/// private, so only this class can read the value, though any caller can replace it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "pkgCacRegistrationAppnProcessing#SysData";
		public string _ModelName { get { return "CacRegistrationAppnProcessing"; } }
		public string _TableName { get { return "CacRegistrationAppnProcessing"; } }
		public string _SelectSQL { get { return "qryCacRegistrationAppnProcessing"; } }
		
		public override string ToString ()
		{
			// The leading "}" is removed and each "&" becomes a line break. For example,
			// "}&EntryID=5&IsDeleted=False&{" becomes "\nEntryID=5\nIsDeleted=False\n{", so the
			// trailing "{" stays. An "&" inside Notes also breaks the line.
			return ToStringUrlParameters().Replace("}","").Replace("\r","\n").Replace("&","\n");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Parents are expanded by default. Every "{" marker, including those left by nested
			// parent strings, becomes "Id:", and every "?" is removed.
			return ToStringUrlParameters(withParents).Replace("}","").Replace("\r","\n").Replace("&","\n").Replace("{", "Id:").Replace("?", "");
		}

		/// <summary>
		/// A key below 1 and a null or empty optional field are left out. DateStarted, IsDeleted
		/// and SysRowVersion are always written. With withParents, each foreign key is replaced by
		/// the parent's own parameter string, which loads that parent from the database. If no
		/// parent row is found, the getter returns null and this call throws.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{	return 
			"}" +
			(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString()   + "") +
			(CacRegistrationAppnFK < 1 ? "" : withParents ? "&CacRegistrationAppnCacRegistrationAppnFK=" + CacRegistrationAppnCacRegistrationAppnFK.ToStringUrlParameters(withParents) + "" : "&CacRegistrationAppnFK=" + CacRegistrationAppnFK.ToString()   + "") +
			(CacRegistrationAppnProcessingActionFK < 1 ? "" : withParents ? "&CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK=" + CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK.ToStringUrlParameters(withParents) + "" : "&CacRegistrationAppnProcessingActionFK=" + CacRegistrationAppnProcessingActionFK.ToString()   + "") +
			(ActionBy < 1 ? "" : withParents ? "&EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "" : "&ActionBy=" + ActionBy.ToString()   + "") +
			"&DateStarted=" + DateStarted.ToString()   + 
			(!DateCompleted.HasValue ? "" : "&DateCompleted=" + DateCompleted.ToString()   + "") +
			(string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes   + "") +
			(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString()   + "") +
			(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString()   + "") +
			(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString()   + "") +
			(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString()   + "") +
			"&IsDeleted=" + IsDeleted.ToString()   + 
			"&SysRowVersion=" + SysRowVersion.ToString()   + 
			(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef   + "") +
			"&{";
		}

		public string ToStringUrl()
		{
			// Both markers are stripped. For example, "}&EntryID=5&IsDeleted=False&{" becomes
			// "&EntryID=5&IsDeleted=False&".
			return ToStringUrlParameters().Replace("{","").Replace("}","").Replace("&","&");
		}
		
		[ForeignKey("CacRegistrationAppnFK"), InverseProperty("CacRegistrationAppnProcessingCacRegistrationAppnFKs")]
		public virtual CacRegistrationAppn CacRegistrationAppnCacRegistrationAppnFK { get {
				if (CacRegistrationAppnFK < 1) return null; else {
					// No query runs for a key below 1. If no row matches, the cache stays null, so
					// every later read queries again.
					if (_CacRegistrationAppnCacRegistrationAppnFK == null) _CacRegistrationAppnCacRegistrationAppnFK = DTO.CacRegistrationAppn_X("SELECT * FROM tbCacRegistrationAppn WHERE EntryID=" + CacRegistrationAppnFK).FirstOrDefault();
					return _CacRegistrationAppnCacRegistrationAppnFK;
				}
			}
		}
		
		[ForeignKey("CacRegistrationAppnProcessingActionFK"), InverseProperty("CacRegistrationAppnProcessingCacRegistrationAppnProcessingActionFKs")]
		public virtual CacRegistrationAppnProcessingAction CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK { get {
				if (CacRegistrationAppnProcessingActionFK < 1) return null; else {
					// The same lazy pattern as the application getter: it loads on first read and
					// caches only a row it finds.
					if (_CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK == null) _CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK = DTO.CacRegistrationAppnProcessingAction_X("SELECT * FROM tbCacRegistrationAppnProcessingAction WHERE EntryID=" + CacRegistrationAppnProcessingActionFK).FirstOrDefault();
					return _CacRegistrationAppnProcessingActionCacRegistrationAppnProcessingActionFK;
				}
			}
		}
		
		[ForeignKey("ActionBy"), InverseProperty("CacRegistrationAppnProcessingActionBys")]
		public virtual Employee EmployeeActionBy { get {
				if (ActionBy < 1) return null; else {
					// The employee is looked up by ActionBy and cached only when a row is found.
					if (_EmployeeActionBy == null) _EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault();
					return _EmployeeActionBy;
				}
			}
		}
		
		/// <summary>
		/// The search is URL-encoded and the page numbers use the invariant culture. For example,
		/// ALL("abc", 2, 10) ends with "&amp;Search=abc&amp;PageNo=2&amp;PageSize=10". The user and
		/// session keys come from the current session.
		/// </summary>
		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "?" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL, but send one
		/// navigation key holding id in place of the paging values. Only the key name differs
		/// between them.
		/// </summary>
		public static string RowFirst(int id, string search = "" )
		{
			return "?" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "" )
		{
			return "?" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "" )
		{
			return "?" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "" )
		{
			return "?" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Column-mapped values. The getters and serializer above treat EntryID and foreign keys
		/// below 1 as absent.
		/// </summary>
		public int ActionBy { get; set; }
		public string AppId { get; set; }
		public int AssignedBy { get; set; }
		public int AssignedTo { get; set; }
		public int CacRegistrationAppnFK { get; set; }
		public int CacRegistrationAppnProcessingActionFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateCompleted { get; set; }
		public DateTime DateStarted { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public string RequestType { get; set; }
		public string Status { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int? TrackNo { get; set; }
	}
}
