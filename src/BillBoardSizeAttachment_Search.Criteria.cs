/*
 * Holds the search criteria for attachments as start and end bounds and turns them into one EXEC
 * command string. Search always sends @Action='search' and the session user and session reference
 * first. It then appends one named parameter for each filled field, so empty fields send nothing.
 * The end bounds carry a GenericCompare check against their start bounds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region  Filter Class
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillBoardSizeAttachment_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { set; get; }
		[Display(Name = "BillBoardSizeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillBoardSizeFK_1 { set; get; }
		/// <summary>
		/// Text filters are checked only for null, so an empty string is still appended. They go
		/// through valNull with false, while numbers pass true.
		/// </summary>
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { set; get; }
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { set; get; }
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { set; get; }
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { set; get; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { set; get; }
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { set; get; }
		[Display(Name = "BillBoardSizeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillBoardSizeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillBoardSizeFK_2 { set; get; }
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { set; get; }
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 { set; get; }
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { set; get; }
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { set; get; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { set; get; }

		/// <summary>
		/// Search wraps the name in brackets by replacing each dot with "].[", so "dbo.SysData"
		/// becomes "[dbo].[SysData]". A name with more dots gets more brackets.
		/// </summary>
		private string _SysDataSP="dbo.SysData";
		/// <summary>
		/// The getter is private, so only Search reads the name. The Bind attribute keeps form
		/// posts from setting it.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		public string Search()
		{
			// Each optional part begins with ", ", so the fixed part needs no trailing comma. With
			// only EntryID_1 = 5, the result ends in ", @EntryID=" followed by valNull("5", true).
			return
				  "EXEC [" + SysDataSP.Replace(".", "].[") + "] @Action='search', @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionRef='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				(!EntryID_1.HasValue ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @EntryID_End=" + Utils.valNull(EntryID_2.ToString(), true)) + 
				(!BillBoardSizeFK_1.HasValue ? "" : ", @BillBoardSizeFK=" + Utils.valNull(BillBoardSizeFK_1.ToString(), true)) +
				(!BillBoardSizeFK_2.HasValue ? "" : ", @BillBoardSizeFK_End=" + Utils.valNull(BillBoardSizeFK_2.ToString(), true)) + 
				(Filename_1 == null ? "" : ", @Filename=" + Utils.valNull(Filename_1, false)) +
				(!FileSize_1.HasValue ? "" : ", @FileSize=" + Utils.valNull(FileSize_1.ToString(), true)) +
				(!FileSize_2.HasValue ? "" : ", @FileSize_End=" + Utils.valNull(FileSize_2.ToString(), true)) + 
				(MimeType_1 == null ? "" : ", @MimeType=" + Utils.valNull(MimeType_1, false)) +
				(Notes_1 == null ? "" : ", @Notes=" + Utils.valNull(Notes_1, false)) +
				(!AttachmentType_1.HasValue ? "" : ", @AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
				(!AttachmentType_2.HasValue ? "" : ", @AttachmentType_End=" + Utils.valNull(AttachmentType_2.ToString(), true)) +
				"";
		}
	}
	#endregion
}
