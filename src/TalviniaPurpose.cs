/*
 * Maps one purpose record of the dbo.tbTalviniaPurpose table and supplies the text forms used to
 * display, pass and look up such records. ToStringUrlParameters builds an ampersand-separated
 * name=value string of every column, and ToString, ToStringJson and ToStringUrl each rewrite that
 * string with character replacements. The static methods build stored-procedure parameter lists
 * for paging and for moving to the first, last, previous or next row relative to an id. All of
 * them share one static procedure name and the current session's user and session ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbTalviniaPurpose", Schema="dbo")]
	public class TalviniaPurpose {
		public TalviniaPurpose() {}
		
		private int iEntryID;
		/// <summary>
		/// Identity key assigned by the database, so a new record holds 0 until it is saved;
		/// ToStringUrlParameters writes EntryID=null for any value below 1.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = @"Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID {
			get { return iEntryID; }
			set { iEntryID = value; } }
		private string iTalviniaPurposeName;
		[DataType(DataType.MultilineText)]
		[Required]
		[Display(Name = @"Talvinia Purpose Name")]
		[MaxLength(500)]
		public string TalviniaPurposeName {
			get { return iTalviniaPurposeName; }
			set { iTalviniaPurposeName = value; } }
		private int? iCreatedBy;
		[Display(Name = @"Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy {
			get { return iCreatedBy; }
			set { iCreatedBy = value; } }
		private DateTime? iCreatedOn;
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = @"Created On")]
		public DateTime? CreatedOn {
			get { return iCreatedOn; }
			set { iCreatedOn = value; } }
		private int? iUpdatedBy;
		[Display(Name = @"Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {
			get { return iUpdatedBy; }
			set { iUpdatedBy = value; } }
		private DateTime? iUpdatedOn;
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = @"Updated On")]
		public DateTime? UpdatedOn {
			get { return iUpdatedOn; }
			set { iUpdatedOn = value; } }
		private bool iIsDeleted;
		[Required]
		[Display(Name = @"Deleted?")]
		public bool IsDeleted {
			get { return iIsDeleted; }
			set { iIsDeleted = value; } }
		private long iSysRowVersion;
		/// <summary>
		/// Rendered as a hidden form field, so the value posted back with an edit is the one the
		/// form was loaded with.
		/// </summary>
		[HiddenInput]
		[Display(Name = @"Sys Row Version")]
		public long SysRowVersion {
			get { return iSysRowVersion; }
			set { iSysRowVersion = value; } }
        public string _ModelName { get { return "TalviniaPurpose"; } }
        public string _TableName { get { return "tbTalviniaPurpose"; } }
        public string _SelectSQL { get { return "tbTalviniaPurpose?select=*"; } }
        
        /// <summary>
        /// Removes every ampersand, so the pairs run together without separators, and turns commas
        /// and slashes, which the name or culture-formatted dates may contain, into semicolons and
        /// dots.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(",", ";").Replace("/", ".").Replace("&", ""); }
        /// <summary>
        /// Commas and slashes are replaced before question marks become commas, so the only commas
        /// left in the output come from question marks; equals signs then become colons, turning
        /// EntryID=3 into EntryID:3.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(",", ";").Replace("/", ".").Replace("?", ",").Replace("=", ":").Replace("Return", "Return_"); }
        /// <summary>
        /// Present values end with an extra ampersand while null markers do not. EntryID 3, name
        /// Fuel, nothing else set, IsDeleted false and SysRowVersion 7 give
        /// &amp;s=&amp;EntryID=3&amp;&amp;TalviniaPurposeName=Fuel&amp;&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=7&amp;.
        /// Dates use the current culture's default format, and booleans print as True or False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "&s="
            + ((EntryID) < 1 ? "&EntryID=null" : "&EntryID=" + EntryID.ToString() + "&")
            + (String.IsNullOrEmpty(TalviniaPurposeName) ? "&TalviniaPurposeName=" :  "&TalviniaPurposeName=" + TalviniaPurposeName + "&") 
            + (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy="  + CreatedBy.ToString() + "&") 
            + (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn="  + CreatedOn.ToString() + "&") 
            + (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy="  + UpdatedBy.ToString() + "&") 
            + (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn="  + UpdatedOn.ToString() + "&") 
            + "&IsDeleted="  + IsDeleted 
            + "&SysRowVersion="  + SysRowVersion 
            + "&";
        }
        /// <summary>
        /// Strips the leading &amp;s= marker first, then any &amp;Return=true pair, and only then
        /// the remaining ampersands; removing ampersands first would leave s= and Return=true
        /// behind.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&s=", "").Replace("&Return=true", "").Replace("&", ""); }
        
        /// <summary>
        /// This is the collection of referenced fields within Talvinia Application/Talvinia Purpose FK
        ///</summary>
        public virtual async Task<ICollection<TalviniaApplication>> TalviniaApplicationTalviniaPurposeFKs(string sqlFilter = "") { ICollection<TalviniaApplication> data = null; return data; }
        
        /// <summary>
        /// This is the collection of referenced fields within Talvinia Waiver/Talvinia Purpose FK
        ///</summary>
        public virtual async Task<ICollection<TalviniaWaiver>> TalviniaWaiverTalviniaPurposeFKs(string sqlFilter = "") { ICollection<TalviniaWaiver> data = null;  return data; }
        
        /// <summary>
        /// Static, so one value is shared by every instance and request in the process; setting
        /// SysDataSP changes the procedure named by all later calls to the methods below.
        /// </summary>
        private static string sSysDataSP  = "ErpAppGetDatabaseTableTalviniaPurpose";
        public static string SysDataSP { private get { return sSysDataSP; } set { sSysDataSP = value; } }
        /// <summary>
        /// Page number and size are written with the invariant culture as bare numbers, while
        /// search goes through Utils.valNull; the defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return  "@SysDataSP='" + SysDataSP + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', "
            + "@Search = " + Utils.valNull(search) + ", "
            + "@PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ","
            + "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            + ""; }
        public static string RowFirst(int id, string search = "") { return  "@SysDataSP='" + SysDataSP + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', "
            + "@Search = " + Utils.valNull(search) + ", "
            + "@RowFirstLast = null, @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return  "@SysDataSP='" + SysDataSP + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', "
            + "@Search = " + Utils.valNull(search) + ", "
            + "@RowFirstLast = 1, @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return  "@SysDataSP='" + SysDataSP + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', "
            + "@Search = " + Utils.valNull(search) + ", "
            + "@RowPreviousNext = -1, @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return  "@SysDataSP='" + SysDataSP + "', "
            + "@SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', "
            + "@SysUserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', "
            + "@Search = " + Utils.valNull(search) + ", "
            + "@RowPreviousNext = 1, @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
    }
}
