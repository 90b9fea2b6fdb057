using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Net.Http;
using ErpWeb.Services.Models;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeVehicleAttachment_Search
	{

		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1 { get; set;}
		[Display(Name = "EmployeeVehicleFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EmployeeVehicleFK_1 { get; set;}
		[Display(Name = "Filename"), MaxLength(250)]
public string Filename_1 { get; set;}
		[Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? FileSize_1 { get; set;}
		[Display(Name = "MimeType"), MaxLength(150)]
public string MimeType_1 { get; set;}
		[Display(Name = "Notes"), MaxLength(150)]
public string Notes_1 { get; set;}
		[Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? AttachmentType_1 { get; set;}
		
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2 { get; set;}
		[Display(Name = "EmployeeVehicleFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EmployeeVehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EmployeeVehicleFK_2 { get; set;}
		[Display(Name = "Filename"), MaxLength(250)]
public string Filename_2 { get; set;}
		[Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? FileSize_2 { get; set;}
		[Display(Name = "MimeType"), MaxLength(150)]
public string MimeType_2 { get; set;}
		[Display(Name = "Notes"), MaxLength(150)]
public string Notes_2 { get; set;}
		[Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? AttachmentType_2 { get; set;}



		private string _SysDataSP = "dbEmployeeVehicleAttachment_Load";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in EmployeeVehicleAttachment_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1!=null?", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true):"" ) + (EntryID_2!=null?", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true):"" ) + (EmployeeVehicleFK_1!=null?", @EmployeeVehicleFK_1 = " + Utils.valNull(EmployeeVehicleFK_1.ToString(), true):"" ) + (EmployeeVehicleFK_2!=null?", @EmployeeVehicleFK_2 = " + Utils.valNull(EmployeeVehicleFK_2.ToString(), true):"" ) + (Filename_1!=null?", @Filename_1 = " + Utils.valNull(Filename_1, false):"" ) + (FileSize_1!=null?", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true):"" ) + (FileSize_2!=null?", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true):"" ) + (MimeType_1!=null?", @MimeType_1 = " + Utils.valNull(MimeType_1, false):"" ) + (Notes_1!=null?", @Notes_1 = " + Utils.valNull(Notes_1, false):"" ) + (AttachmentType_1!=null?", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true):"" ) + (AttachmentType_2!=null?", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true):"" );
		}
		#endif

	
	}



	
	
}
