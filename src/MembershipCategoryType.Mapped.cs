/*
 * Maps rows of dbo.tbMembershipCategoryType to an entity that carries validation and display
 * attributes. It can render itself as flat strings, load its child MembershipCategory rows through
 * raw SQL, and build exec statements for a stored procedure. ToString, ToStringJson and
 * ToStringUrl all rewrite the output of ToStringUrlParameters, so changing that string's layout
 * changes all three. The static SysDataSP name is shared by ALL and the four Row builders, and
 * each of them adds the user and session values read from the session store.
 */
namespace ErpWeb.Services.Models {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Threading.Tasks;
	
	using Newtonsoft.Json;
	
	using ErpWeb.Services.MyCode;

    [Table("tbMembershipCategoryType", Schema = "dbo")]
	public partial class MembershipCategoryType {
		#region Constructor
		public MembershipCategoryType() {
		}
		#endregion
		
		#region Fields
		/// <summary>
		/// Default procedure name for ALL and the Row builders; because it is static, one
		/// assignment through SysDataSP changes it for every later call in the process.
		/// </summary>
		private static string sysDataSP = "SysData_sp";
		public static string SysDataSP {
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		
		#region EntryID
		/// <summary>
		/// Primary key filled by the database identity column, so a new entity holds 0 until it is
		/// saved; ToStringUrlParameters writes any value below 1 as empty.
		/// </summary>
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		#endregion
		
		#region MembershipCategoryTypeName
		[MaxLength(150)]
		[Display(Name = "Membership Category Type Name")]
		[Required]
		public string MembershipCategoryTypeName { get; set; }
		#endregion
		
		#region CreatedBy
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		#endregion
		
		#region CreatedOn
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		#endregion
		
		#region UpdatedBy
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		#endregion
		
		#region UpdatedOn
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		#endregion
		
		#region IsDeleted
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		#endregion
		
		#region SysRowVersion
		/// <summary>
		/// Rendered as a hidden field by MVC editors, so the posted value is the one the form was
		/// built with; ToStringUrlParameters always writes it, 0 included.
		/// </summary>
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		#endregion
		
		#endregion
		
		#region Properties
		#region _ModelName
		public string _ModelName {
			get { return "MembershipCategoryType"; }
		}
		#endregion
		#region _TableName
		public string _TableName {
			get { return "tbMembershipCategoryType"; }
		}
		#endregion
		#region _SelectSQL
		/// <summary>
		/// Yields "select *  from tbMembershipCategoryType", with a double space, no schema prefix
		/// and no where clause.
		/// </summary>
		public string _SelectSQL {
			get { 
				return "select * " +
					" from " + _TableName + 
					"";
			}
		}
		#endregion
		#endregion
		
		#region Methods
		#region ToString
		/// <summary>
		/// Example: EntryID 5 and name Gold start as
		/// "?1=1&amp;EntryID=5&amp;MembershipCategoryTypeName=Gold&amp;..." and become
		/// "{11}EntryID5}MembershipCategoryTypeNameGold}..."; the same characters are rewritten
		/// inside values too.
		/// </summary>
		public override string ToString() {
			return this.ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("=","");
		}
		#endregion

		#region ToStringJson
		public string ToStringJson(bool withParents = true)
		{
			// Trace for "?1=1&EntryID=5": the first three replaces give "{1:1}EntryID:5", then
			// each brace gains a quote, giving "{'1:1'}EntryID:5"; the order matters because the
			// last two replaces also hit the braces made earlier.
			return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("=", ":").Replace("{", "{'").Replace("}", "'}");
		}
		#endregion

		#region ToStringUrlParameters
		/// <summary>
		/// Base layout for every string form: "?1=1" followed by one &amp;Name=value pair per
		/// column in fixed order; unset values keep their key with an empty value, IsDeleted prints
		/// True or False, and dates follow the current culture's default format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false
		) {
			string obj = 
				 "?1=1"
				+"&EntryID="+(EntryID < 1?"":EntryID.ToString())+""
				+"&MembershipCategoryTypeName="+(string.IsNullOrEmpty(MembershipCategoryTypeName)?"":MembershipCategoryTypeName)+""
				+"&CreatedBy="+(CreatedBy.HasValue?CreatedBy.ToString():"")+""
				+"&CreatedOn="+(CreatedOn.HasValue?CreatedOn.ToString():"")+""
				+"&UpdatedBy="+(UpdatedBy.HasValue?UpdatedBy.ToString():"")+""
				+"&UpdatedOn="+(UpdatedOn.HasValue?UpdatedOn.ToString():"")+""
				+"&IsDeleted="+IsDeleted+""
				+"&SysRowVersion="+SysRowVersion+""
				;
			return obj;
		}
		#endregion
		
		#region ToStringUrl
		public string ToStringUrl() {
			// Strips the "?", the "1=1&" marker and every "&", so
			// "?1=1&EntryID=5&MembershipCategoryTypeName=x" becomes
			// "EntryID=5MembershipCategoryTypeName=x".
			return ToStringUrlParameters().Replace("?", "").Replace("1=1&", "").Replace("&", "");
		}
		#endregion
		#region MembershipCategoryMembershipCategoryTypeFKs
		public virtual async Task<ICollection<MembershipCategory>> MembershipCategoryMembershipCategoryTypeFKs(string sqlFilter = "")
		{
			// Checks the filter before any SQL is built and throws an exception with the text
			// "Invalid filter" if the check fails.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// A non-blank filter that does not already start with "and " (case-insensitive, after
			// trimming) gets " and " prepended; a filter that does start with it is appended
			// exactly as given, so it must carry its own leading space.
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = " and " + sqlFilter;
			}
			// Example: EntryID 7 with the filter "IsDeleted = 0" runs "Select * from
			// tbMembershipCategory where MembershipCategoryTypeFK = 7 and IsDeleted = 0".
			return await DTO.MembershipCategory("Select * from tbMembershipCategory where MembershipCategoryTypeFK = " + this.EntryID + sqlFilter + "");
		}
		#endregion
		#endregion
		
		#region SQL Statement
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return ""
			+"exec "+SysDataSP+" @option = 'MembershipCategoryType_Select_All'" + 
			", @UserID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"'" + 
			", @SessionID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'" +
			",@search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+ 
			", @pageNo = "+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+
			", @pageSize = "+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search = "") {
			return ""
			+"exec "+SysDataSP+" @option = 'MembershipCategoryType_Select_Next_Row_First'" + 
			", @UserID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"'" + 
			", @SessionID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'" +
			",@search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+ 
			", @id = "+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "") {
			return ""
			+"exec "+SysDataSP+" @option = 'MembershipCategoryType_Select_Next_Row_Last'" + 
			", @UserID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"'" + 
			", @SessionID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'" +
			",@search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+ 
			", @id = "+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return ""
			+"exec "+SysDataSP+" @option = 'MembershipCategoryType_Select_Next_Row_Previous'" + 
			", @UserID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"'" + 
			", @SessionID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'" +
			",@search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+ 
			", @id = "+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "") {
			return ""
			+"exec "+SysDataSP+" @option = 'MembershipCategoryType_Select_Next_Row_Next'" + 
			", @UserID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"'" + 
			", @SessionID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'" +
			",@search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+
			", @id = "+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
