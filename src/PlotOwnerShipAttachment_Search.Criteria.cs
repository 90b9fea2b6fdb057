using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PlotOwnerShipAttachment_Search
	{
		#region public Properties


		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set;}
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PlotOwnerShipFK")]
		public int? PlotOwnerShipFK_1 { get; set;}
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set;}
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set;}
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set;}
		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set;}
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set;}

		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set;}
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PlotOwnerShipFK")]
		[GenericCompare(CompareToPropertyName = "PlotOwnerShipFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PlotOwnerShipFK_2 { get; set;}
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set;}
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set;}
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set;}
		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set;}
		[RegularExpression(@"^\d+$",  ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set;}
		#endregion

		#region CRUD
		public string SysDataSP { private get; set; } = "BOSSPGetPlotOwnerShipAttachment";

		#if REPEAT // built in PlotOwnerShipAttachment_Search.cs
		public string Search()
		{

			var search_string = "EXEC " + SysDataSP + " @LoggedInID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) 
				+ (EntryID_1.HasValue == true ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true)  : "")
				+ (EntryID_2.HasValue == true ? ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true)  : "")
				+ (PlotOwnerShipFK_1.HasValue == true ? ",@PlotOwnerShipFK_1=" + Utils.valNull(PlotOwnerShipFK_1.ToString(),true) : "") 
				+ (PlotOwnerShipFK_2.HasValue == true ? ",@PlotOwnerShipFK_2=" + Utils.valNull(PlotOwnerShipFK_2.ToString(),true) : "")
				+ (Filename_1 == null  ? "" : ",@Filename_1=N" + Utils.valNull(Filename_1)) 
				+ (FileSize_1.HasValue == true ? ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(),true) : "") 
				+ (FileSize_2.HasValue == true ? ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(),true) : "")
				+ (MimeType_1 == null  ? "" : ",@MimeType_1=N" + Utils.valNull(MimeType_1)) 
				+ (Notes_1 == null  ? "" : ",@Notes_1=N" + Utils.valNull(Notes_1)) 
				+ (AttachmentType_1.HasValue == true ? ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(),true) : "") 
				+ (AttachmentType_2.HasValue == true ? ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(),true) : "")
			;
			return  search_string;
		}
		#endif
		#endregion
	}
	
}
