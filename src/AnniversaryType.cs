/*
 * Maps one row of tbAnniversaryType, a name with audit columns, and produces the same text forms
 * as AnniversaryProfile. These are a query-string style dump of set fields, calls to
 * spAnniversaryTypeSysData for paging and navigation, and a search call built from bound filters.
 * The profiles that use a type are loaded through DTO on each call to
 * AnniversaryProfileAnniversaryTypeFKs, filtered by this type's EntryID, and nothing is cached on
 * this side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	[Table("tbAnniversaryType", Schema="dbo")]
	public class AnniversaryType 
	{
		public int EntryID {get;set;}
		public string AnniversaryTypeName {get;set;}
		public int? CreatedBy {get;set;}
		public DateTime? CreatedOn {get;set;}
		public int? UpdatedBy {get;set;}
		public DateTime? UpdatedOn {get;set;}
		public bool IsDeleted {get;set;}
		public long SysRowVersion {get;set;}

		public string _ModelName {get {return "AnniversaryType";}}
		public string _TableName {get {return "tbAnniversaryType";}}
		public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }
		static string SysDataSP = "spAnniversaryTypeSysData";
		
		public override string ToString(){ return ToStringUrlParameters().Replace("&","&amp;").Replace("=","?").Replace("&","");}
		public string ToStringJson(bool withParents = true){ return ToStringUrlParameters(withParents).Replace("&","&amp;").Replace("=","?").Replace("?","&quot;&gt;&lt;br/&quot;/&quot;").Replace("&amp;","%26").Replace("&quot;","%22");}		
		/// <summary>
		/// withParents changes nothing here because the type has no foreign keys. For example,
		/// EntryID 3, name Wedding and all audit fields null gives
		/// ?EntryID=3&amp;AnniversaryTypeName=Wedding&amp;IsDeleted=False&amp;SysRowVersion=0&amp;.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			+(EntryID < 1?"":"EntryID=" + EntryID.ToString() + "&")
			+(string.IsNullOrEmpty(AnniversaryTypeName)?"":"AnniversaryTypeName=" + AnniversaryTypeName + "&")
			+(CreatedBy == null?"":"CreatedBy=" + CreatedBy.ToString() + "&")
			+(CreatedOn == null?"":"CreatedOn=" + CreatedOn.ToString() + "&")
			+(UpdatedBy == null?"":"UpdatedBy=" + UpdatedBy.ToString() + "&")
			+(UpdatedOn == null?"":"UpdatedOn=" + UpdatedOn.ToString() + "&")
			+"IsDeleted=" + IsDeleted.ToString() + "&"
			+"SysRowVersion=" + SysRowVersion.ToString() + "&"
			;
		}
		public string ToStringUrl(){ return ToStringUrlParameters().Replace("?","").Replace("&","");}		
		
		#region EntryID dependencies ******************************************************************************************************************************************************


		/// <summary>
		/// Runs a fresh query on every call. sqlFilter is appended after a space, so it must
		/// continue the WHERE clause: EntryID 3 with AND IsDeleted = 0 gives SELECT * FROM
		/// tbAnniversaryProfile WHERE AnniversaryTypeFK = 3 AND IsDeleted = 0. With no await in the
		/// body, the query runs before the task is returned. This is the collection named by the
		/// InverseProperty on AnniversaryProfile.AnniversaryTypeAnniversaryTypeFK.
		/// </summary>
		public virtual async Task<ICollection<AnniversaryProfile>> AnniversaryProfileAnniversaryTypeFKs(string sqlFilter = "") { return DTO.AnniversaryProfile_X("SELECT * FROM tbAnniversaryProfile WHERE AnniversaryTypeFK = " + EntryID.ToString() + " " + sqlFilter); }
		#endregion
		
		#region Sys *************************************************************************************************************************************
		/// <summary>
		/// Argument order is user entry id, session id, search, page and page size, with numbers in
		/// the invariant culture.
		/// </summary>
		public static string ALL(string search = "",  int pageNo = 1, int pageSize = 25) { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", " +pageNo.ToString(CultureInfo.InvariantCulture)+ ", " +pageSize.ToString(CultureInfo.InvariantCulture)+ "";}
		/// <summary>
		/// Navigation call in which the direction word and the current id follow user, session and
		/// search, so RowPrevious(10) ends with , 'PREVIOUS', 10.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'FIRST', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		public static string RowLast(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'LAST', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		public static string RowPrevious(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'PREVIOUS', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		public static string RowNext(int id, string search = "") { return "[" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +Utils.valNull(search)+ ", 'NEXT', " + id.ToString(CultureInfo.InvariantCulture)+ "";}
		#endregion
	}
	
	/// <summary>
	/// Exclude keeps model binding from overwriting the procedure name with request data.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class AnniversaryType_Search 
	{
		public int? EntryID_1 				{get;set;} // IDENTITY (1,1)
		public int? EntryID_2 				{get;set;} // IDENTITY (1,1)
		public string AnniversaryTypeName_1 				{get;set;} // nvarchar (200)
		public string AnniversaryTypeName_2 				{get;set;}
		private string _sysDataSP = "spAnniversaryTypeSysData";
		/// <summary>
		/// Private getter, so only Search reads the name.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		#region Search ******************************************************************************************************************************************************	
		/// <summary>
		/// Doubles any ] in the procedure name before bracketing it. It then passes user, session,
		/// EntryID_1, EntryID_2 and AnniversaryTypeName_1 in that order, and AnniversaryTypeName_2
		/// is bound but not sent.
		/// </summary>
		public string Search()
		{
			return "[" + (SysDataSP ?? "").Replace("]", "]]") + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ""
			 + ", " + Utils.valNull(EntryID_1?.ToString(), true) 
			 + ", " + Utils.valNull(EntryID_2?.ToString(), true) 
			 + ", " + Utils.valNull(AnniversaryTypeName_1, false) 
			 + "";
		}
		#endregion

	}
}
