#region using

using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class InvoiceRequestLpoAttachment_Search
    {
        		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]		public int? EntryID_1 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestLpoFK")]		public int? InvoiceRequestLpoFK_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]		public string Filename_1 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]		public int? FileSize_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]		public string MimeType_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]		public string Notes_1 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]		public int? AttachmentType_1 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)][System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]		public int? EntryID_2 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceRequestLpoFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)][System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestLpoFK")]		public int? InvoiceRequestLpoFK_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]		public string Filename_2 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)][System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]		public int? FileSize_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]		public string MimeType_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]		public string Notes_2 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)][System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]		public int? AttachmentType_2 { get; set; }
		        private string _sysDataSP = "dbo.SYSDataSP";
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
			return @"SELECT * FROM " + SysDataSP + " WHERE " +
				"dbo.fnDate2Int(GetDate()) = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				" AND dbo.fnDatePart('SECOND', GetDate()) = " + Utils.GetSessionValue(Sessions.SessionID) +
				((EntryID_1.HasValue) ? " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(!EntryID_2.HasValue ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
				(!InvoiceRequestLpoFK_1.HasValue ? "" : " AND InvoiceRequestLpoFK >= " + Utils.valNull(InvoiceRequestLpoFK_1.ToString(), true)) +
				(!InvoiceRequestLpoFK_2.HasValue ? "" : " AND InvoiceRequestLpoFK <= " + Utils.valNull(InvoiceRequestLpoFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : " AND Filename LIKE '%' + " + Utils.valNull(Filename_1,false) + " + '%'") +
				(!FileSize_1.HasValue ? "" : " AND FileSize >= " + Utils.valNull(FileSize_1.ToString(), true)) +
				(!FileSize_2.HasValue ? "" : " AND FileSize <= " + Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : " AND MimeType LIKE '%' + " + Utils.valNull(MimeType_1,false) + " + '%'") +
				(Notes_1 == null ? "" : " AND Notes LIKE '%' + " + Utils.valNull(Notes_1,false) + " + '%'") +
				(!AttachmentType_1.HasValue ? "" : " AND AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true)) +
				(!AttachmentType_2.HasValue ? "" : " AND AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true)) +
			"";
        }

    }
}
