/*
 * Maps one row of tbAdmissionApplicationProcessing to an entity with validation and display
 * attributes. It fetches its three parent rows lazily and serialises itself as query-string-like
 * text. It also builds EXEC command strings for a stored procedure. ToString, ToStringJson and
 * ToStringUrl all post-process ToStringUrlParameters, which calls into the parents' own
 * serialisers when withParents is true. The static SysDataSP name is shared by every instance and
 * every command builder, so setting it once redirects all of them.
 */
using System.Linq;
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
	
namespace ErpWeb.Services.Models
{
	[Table("tbAdmissionApplicationProcessing", Schema = "dbo")]
	public class	AdmissionApplicationProcessing
	{
		public AdmissionApplicationProcessing()
		{
		}
		
		// Primary Key
		[Key]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		
		/// <summary>
		/// The ForeignKey names the navigation property below; a value below 1 is treated as "no
		/// parent" by both the serialiser and the navigation getter.
		/// </summary>
		[Required]
		[Display(Name = "Admission Application")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("AdmissionApplicationAdmissionApplicationFK")]
		public int AdmissionApplicationFK { get; set; }
		
		[Required]
		[Display(Name = "Admission Application Processing Action")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int AdmissionApplicationProcessingActionFK { get; set; }
		
		[Required]
		[Display(Name = "Action By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int ActionBy { get; set; }
		
		/// <summary>
		/// DateStarted is non-nullable, so it is always serialised. The dd-MMM-yyyy format applies
		/// only to display and editing, not to ToStringUrlParameters, which uses
		/// DateTime.ToString().
		/// </summary>
		[Required]
		[Display(Name = "Date Started")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime DateStarted { get; set; }
		
		/// <summary>
		/// A null DateCompleted serialises as an empty value, the same as the other nullable fields
		/// below.
		/// </summary>
		[Display(Name = "Date Completed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCompleted { get; set; }
		
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// Rendered as a hidden input so the value returns with the posted form.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; }
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		
		
		#region Get String Of Variables 
		//This Region Is For Generating Needed Data And Methods
		public string _ModelName
		{
			get { return "AdmissionApplicationProcessing"; }
		}
		public string _TableName
		{
			get { return "tbAdmissionApplicationProcessing"; }
		}
		
		public string _SelectSQL
		{
			// The table is aliased as the model name, so column references can be prefixed with
			// AdmissionApplicationProcessing.
			get { return "SELECT * FROM dbo.tbAdmissionApplicationProcessing AS AdmissionApplicationProcessing"; }
		}
		#endregion
		
		
		
		#region JSON Conversions
		/// <summary>
		/// Uses withParents false, swaps "?" for "~!" and "&amp;" for "~@", and drops every "=",
		/// including any inside Notes or SysRef; for example "?EntryID=5&amp;" becomes
		/// "~!EntryID5~@".
		/// </summary>
		public override string ToString()
		{
			string str = ToStringUrlParameters();
			string _returnString = str.Replace("?", "~!").Replace("&", "~@").Replace("=", "");
			return _returnString;
		}
		/// <summary>
		/// Defaults to including parents and keeps "=". Double quotes become single quotes and
		/// CR/LF become spaces, so the text stays on one line inside a JSON string.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			string str = ToStringUrlParameters(withParents);
			string _returnString = str.Replace("?", "~!").Replace("&", "~@").Replace("\"", "'").Replace("\r", " ").Replace("\n", " ") ;
			return _returnString;			
		}
		/// <summary>
		/// A key below 1 gives an empty value. Example with EntryID 0, AdmissionApplicationFK 7 and
		/// withParents false:
		/// "AdmissionApplicationProcessing?EntryID=&amp;AdmissionApplicationFK=7&amp;...". With
		/// withParents true, the parent's whole serialisation plus an extra "&amp;" replaces the
		/// id, so the parent row must exist.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"AdmissionApplicationProcessing?EntryID="+(EntryID < 1 ? "" : EntryID.ToString())+"&AdmissionApplicationFK="+(AdmissionApplicationFK < 1 ? "" : withParents ? AdmissionApplicationAdmissionApplicationFK.ToStringUrlParameters(withParents) + "&" : AdmissionApplicationFK.ToString())+"&AdmissionApplicationProcessingActionFK="+(AdmissionApplicationProcessingActionFK < 1 ? "" : withParents ? AdmissionApplicationProcessingActionAdmissionApplicationProcessingActionFK.ToStringUrlParameters(withParents) + "&" : AdmissionApplicationProcessingActionFK.ToString())+"&ActionBy="+(ActionBy < 1 ? "" : withParents ? EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : ActionBy.ToString())+"&DateStarted="+ DateStarted.ToString() +"&DateCompleted="+(DateCompleted==null ? "" : Convert.ToDateTime(DateCompleted).ToString())+"&Notes="+(string.IsNullOrEmpty(Notes) ? "" : Notes)+"&CreatedBy="+(CreatedBy==null ? "" : Convert.ToInt32(CreatedBy).ToString())+"&CreatedOn="+(CreatedOn==null ? "" : Convert.ToDateTime(CreatedOn).ToString())+"&UpdatedBy="+(UpdatedBy==null ? "" : Convert.ToInt32(UpdatedBy).ToString())+"&UpdatedOn="+(UpdatedOn==null ? "" : Convert.ToDateTime(UpdatedOn).ToString())+"&IsDeleted="+ IsDeleted.ToString() +"&SysRowVersion="+ SysRowVersion.ToString() +"&SysRef="+(string.IsNullOrEmpty(SysRef) ? "" : SysRef)+"";

		}
		/// <summary>
		/// Strips the leading prefix and every "&amp;". With EntryID 5 and AdmissionApplicationFK
		/// 7, the result begins
		/// "5AdmissionApplicationFK=7AdmissionApplicationProcessingActionFK=...".
		/// </summary>
		public string ToStringUrl()
		{
			return
				ToStringUrlParameters(false).Replace("AdmissionApplicationProcessing?EntryID=","").Replace("&", "");

		}
		#endregion

		// Navigation for Foreign Key
		#region Navigation Properties	
		private AdmissionApplication _admissionApplication;
		/// <summary>
		/// Returns null with no query when the key is below 1. Otherwise it selects by EntryID once
		/// and caches the first row. A missing row gives null, which is not cached, so the query
		/// repeats on every read. A cached parent is kept even if AdmissionApplicationFK later
		/// changes.
		/// </summary>
		[ForeignKey("AdmissionApplicationFK")]
		[InverseProperty("AdmissionApplicationProcessingAdmissionApplicationFKs")]
		public virtual AdmissionApplication AdmissionApplicationAdmissionApplicationFK
		{
		get { return AdmissionApplicationFK < 1 ? null : _admissionApplication ?? (_admissionApplication = DTO.AdmissionApplication_X("SELECT * FROM tbAdmissionApplication WHERE tbAdmissionApplication.EntryID="+AdmissionApplicationFK.ToString()).FirstOrDefault()); }
		}
		private AdmissionApplicationProcessingAction _admissionApplicationProcessingAction;
		/// <summary>
		/// Same lazy, cached lookup as above, keyed by AdmissionApplicationProcessingActionFK
		/// against tbAdmissionApplicationProcessingAction.
		/// </summary>
		[ForeignKey("AdmissionApplicationProcessingActionFK")]
		[InverseProperty("AdmissionApplicationProcessingAdmissionApplicationProcessingActionFKs")]
		public virtual AdmissionApplicationProcessingAction AdmissionApplicationProcessingActionAdmissionApplicationProcessingActionFK
		{
		get { return AdmissionApplicationProcessingActionFK < 1 ? null : _admissionApplicationProcessingAction ?? (_admissionApplicationProcessingAction = DTO.AdmissionApplicationProcessingAction_X("SELECT * FROM tbAdmissionApplicationProcessingAction WHERE tbAdmissionApplicationProcessingAction.EntryID="+AdmissionApplicationProcessingActionFK.ToString()).FirstOrDefault()); }
		}
		private Employee _employeeActionBy;
		/// <summary>
		/// Same lazy, cached lookup, keyed by ActionBy against tbEmployee; ToStringUrlParameters
		/// uses it when withParents is true.
		/// </summary>
		[ForeignKey("ActionBy")]
		[InverseProperty("AdmissionApplicationProcessingActionBys")]
		public virtual Employee EmployeeActionBy
		{
		get { return ActionBy < 1 ? null : _employeeActionBy ?? (_employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID="+ActionBy.ToString()).FirstOrDefault()); }
		}
		#endregion
		
		
		#region	SysDataSP CRUD Methods 
		// Properties
		private static string _sysDataSP = "tsysSp_CRUD_Sample";
		/// <summary>
		/// The getter is private, so only this class reads the name, while any caller can set it
		/// for all instances at once.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}


		// Methods
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds the 'L' listing command. The user and session come from session values, and
			// the page numbers use the invariant culture so they are plain digits; pageNo 2 and
			// pageSize 25 give "@_PageNumber=2,@_PageSize=25".
			return "EXEC "+ SysDataSP +" 'L',@_UserID="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+",@_UserSessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +",@_Search="+MyCode.Utils.valNull(search)+",@_PageNumber="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +",@_PageSize="+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowFirst(int id, string search = "") // Or Last, Next, Previous
		{
			// Only returns the 'F' command text; the caller must run it, with id passed as
			// @_CurrentEntryID.
			return "EXEC "+ SysDataSP +" 'F',@_UserID="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+",@_UserSessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +",@_Search="+MyCode.Utils.valNull(search) +",@_CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowLast(int id, string search = "") // Or Last, Next, Previous
		{
			// Same shape as RowFirst, with the 'LA' action code.
			return "EXEC "+ SysDataSP +" 'LA',@_UserID="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+",@_UserSessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +",@_Search="+MyCode.Utils.valNull(search) +",@_CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowPrevious(int id, string search = "") // Or Last, Next, Previous
		{
			// Same shape as RowFirst, with the 'P' action code, relative to the given id.
			return "EXEC "+ SysDataSP +" 'P',@_UserID="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+",@_UserSessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +",@_Search="+MyCode.Utils.valNull(search) +",@_CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowNext(int id, string search = "") // Or Last, Next, Previous
		{
			// Same shape as RowFirst, with the 'N' action code, relative to the given id.
			return "EXEC "+ SysDataSP +" 'N',@_UserID="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+",@_UserSessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +",@_Search="+MyCode.Utils.valNull(search) +",@_CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		#endregion
		
	}
}
