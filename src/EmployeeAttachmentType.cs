/*
 * Maps rows of the tbEmployeeAttachmentType table to an entity and builds SQL text for reading
 * them. The entity writes its fields as an ampersand-delimited parameter string, and ToString,
 * ToStringJson and ToStringUrl are character-replacement variants of that string. Static methods
 * build EXEC calls to the stored procedure named by SysDataSP, passing the session's user and
 * session ids plus paging or row-navigation arguments. The search class builds a similar EXEC from
 * whichever filter properties are set.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace ErpWeb.Services.Models
{ 
	[Table("tbEmployeeAttachmentType", Schema = "dbo")]
    public partial class EmployeeAttachmentType
    {
		/// <summary>
		/// Static, so one value is shared by every instance and every ALL/Row* call; assigning
		/// SysDataSP changes the procedure for all later calls.
		/// </summary>
		private static string _SysDataSP = "tbEmployeeAttachmentType";
		
		public string _ModelName { get { return "EmployeeAttachmentType"; } }
		public string _TableName { get { return "tbEmployeeAttachmentType"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbEmployeeAttachmentType WHERE  "; } }

		/// <summary>
		/// For example, EntryID 5, no name, IsRequired true, IsDeleted false and SysRowVersion 0
		/// give "id=5IsRequired=TrueIsDeleted=FalseSysRowVersion=0", because every ampersand is
		/// removed and EntryID is renamed to id.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("?", "&").Replace("EntryID", "id").Replace("&", ""); }

        /// <summary>
        /// Backslashes are escaped before quotes and newlines, so the backslashes added for those
        /// are not doubled again. The "&amp;" separators are kept.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "&").Replace("EntryID", "id").Replace("\\", @"\\").Replace("\"", @"\""").Replace("\n", @"\n"); }
        
		public string ToStringUrlParameters(bool withParents = false)
        {
            // Each emitted field is wrapped as "&name=value&", so neighbours are joined by "&&".
            // IsRequired, IsDeleted and SysRowVersion are always written. EntryID is written only
            // when at least 1, the name only when non-empty, and nullable fields only when they
            // have a value. Dates use the current culture's format.
            return "?"
				+ (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "")
				+ (string.IsNullOrEmpty(EmployeeAttachmentTypeName) ? "" : "&EmployeeAttachmentTypeName=" + EmployeeAttachmentTypeName + "&")
				+ "&IsRequired=" + IsRequired.ToString() + "&"
				+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted.ToString() + "&"
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ ""
			;
        }
        
		/// <summary>
		/// Drops both "?" and "&amp;", so name=value pairs run together with no separator and
		/// EntryID keeps its own name.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
		

		public virtual async Task<ICollection<EmployeeAttachment>> EmployeeAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Returns null rather than an empty collection when EntryID is below 1. The extra
            // filter is wrapped in parentheses so that any OR inside it stays within the AND.
            return EntryID < 1 ? null : await DTO.EmployeeAttachment("SELECT * FROM tbEmployeeAttachment WHERE AttachmentType=" + EntryID.ToString() + (!string.IsNullOrEmpty(sqlFilter) ? " AND (" + sqlFilter + ")" : "" ));
        }
   		
				
		
		/// <summary>
		/// Page numbers are formatted with the invariant culture. The session id is quoted and the
		/// user id is not.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = '"+Utils.GetSessionValue(Sessions.SessionID)+"'" + ", @SearchString = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); } 
		/// <summary>
		/// The four Row* methods differ only in which procedure parameter receives id.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @SearchString = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string EmployeeAttachmentTypeName { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeAttachmentType_Search
    {
        private string _TableName = "tbEmployeeAttachmentType";


		/// <summary>
		/// Adds an argument only for filters that are set. The name is checked against null rather
		/// than empty, so an empty string is still sent.
		/// </summary>
		public string Search()
        {
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
			+ (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
			+ (EmployeeAttachmentTypeName_1 == null ? "" : ", @EmployeeAttachmentTypeName_1 = " + Utils.valNull(EmployeeAttachmentTypeName_1))
			+ (!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
			;
		}
        public string EmployeeAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// The Bind attribute excludes this from MVC model binding, so code must assign it before
        /// calling Search.
        /// </summary>
        public string SysDataSP { get; set; }
	}//Search
}
