/*
 * Maps the tbComplaintType table to an entity with validation and display attributes, text
 * renderings of its field values, and static builders that compose "exec" statements for the
 * stored procedure named in SysDataSP. Each builder sends an action keyword, then the session user
 * id and session id (passed through Utils helpers), then search text and either paging values or a
 * row id. A companion search model gathers range criteria and builds a 'Search' statement with the
 * same leading arguments. Every builder only returns text, and the caller runs it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{	
	// ComplaintType
	[Table("tbComplaintType", Schema="dbo")]
    public class ComplaintType
    {

public ComplaintType()
{




}

/// <summary>
/// The setter is public but only this class can read it, and because it is static, assigning it
/// redirects every builder below for all instances at once.
/// </summary>
public static string SysDataSP { private get; set; } = "ueComplaintTypesSysData";

		[Key]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID {get; set; }

		

		[Required]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Complaint Type Name")]
		public string ComplaintTypeName {get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy {get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn {get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy {get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn {get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted {get; set; }

		
		/// <summary>
		/// The select statement converts this column to bigint so that it fits this long.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion {get; set; }

		

		public string _ModelName
		{
			get { return "ComplaintType"; }
		}

		public string _TableName
		{
			get { return "tbComplaintType"; }
		}

		public string _SelectSQL
		{
			// SysCaption joins the id and name, so EntryID 7 with name "Damaged" gives "7 |
			// Damaged"; converting to nvarchar with no length keeps at most 30 characters of the
			// name.
			get { return "Select EntryID, ComplaintTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, convert(bigint, SysRowVersion) as SysRowVersion, convert(nvarchar(30), EntryID) + ' | ' + convert(nvarchar, ComplaintTypeName) as SysCaption from tbComplaintType"; }
		}

		public override string ToString()
		{
			// Drops "?" and "=" and turns "&" into ", ", so "?EntryID=5&IsDeleted=False" becomes
			// "EntryID5, IsDeletedFalse".
			return ToStringUrlParameters().Replace("?","").Replace("&", ", ").Replace("=", "");
		}

		public string ToStringJson(bool withParents=true)
		{
			// The same input becomes "EntryID: 5, IsDeleted: False", and any "Date(" gains a
			// leading double quote.
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&", ", ").Replace("=", ": ").Replace("|", "").Replace("Date(", "\"Date(");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			
			// Each field is emitted as name=value, with the word null when it has no value; an
			// EntryID below 1, such as 0 on an unsaved row, also counts as null. Dates use the
			// current culture's default format.
			return "?" + (EntryID < 1 ? "EntryID=null" : "EntryID=" + EntryID.ToString() + "") + (!String.IsNullOrEmpty(ComplaintTypeName) ? "&ComplaintTypeName=" + ComplaintTypeName + "" : "&ComplaintTypeName=null") + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + "&IsDeleted=" +  IsDeleted + "&SysRowVersion=" +  SysRowVersion + "";
		}

		public string ToStringUrl()
		{
			// Removes the "?" and any literal "&amp;" text, while the plain "&" separators remain.
			return ToStringUrlParameters().Replace("?","").Replace("&amp;","");
		}

public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
	// Paging values are formatted with the invariant culture, so pageNo 2 and pageSize 25 end the
	// statement with "2, 25" and carry no culture-specific separators.
	return "exec " + SysDataSP + " 'All', " +	ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +	ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
}		

public static string RowFirst(int id, string search = "")
{
	// The four row builders differ only in the action keyword, and each passes the given id last
	// as the reference row.
	return "exec " + SysDataSP + " 'First', " +	ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +	ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
}			

public static string RowLast(int id, string search = "")
{
	return "exec " + SysDataSP + " 'Last', " +	ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +	ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
}			

public static string RowPrevious(int id, string search = "")
{
	return "exec " + SysDataSP + " 'Previous', " +	ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +	ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
}			

public static string RowNext(int id, string search = "")
{
	return "exec " + SysDataSP + " 'Next', " +	ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +	ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
}			

	}	// End of ComplaintType
	
	/// <summary>
	/// Excluding SysDataSP from binding keeps request data from choosing which procedure Search()
	/// executes.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ComplaintType_Search
	
	{
		public ComplaintType_Search()
		{
		
			
		
		
		
			
		}
		
/// <summary>
/// Unlike the entity's static property, this is per instance, so each search object carries its own
/// procedure name.
/// </summary>
public string SysDataSP { private get; set; } = "ueComplaintTypesSysData";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ComplaintTypeName")]
        [MaxLength(250)]
        public string ComplaintTypeName_1 { get; set; }

        /// <summary>
        /// This value is the upper bound of the id range and must be greater than or equal to
        /// EntryID_1.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ComplaintTypeName")]
        [MaxLength(250)]
        public string ComplaintTypeName_2 { get; set; }

		
	public string Search()
		{
			// The id bounds are converted to text, and null stays null before valNull is applied
			// with the flag true. The name is passed with the flag false, in the order lower id,
			// upper id, name.
			return @"exec " + SysDataSP + " 'Search', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true) + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true) + ", " + ErpWeb.Services.MyCode.Utils.valNull(ComplaintTypeName_1, false);
		}

	}


}
