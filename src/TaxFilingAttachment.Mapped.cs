namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;

    [Table("tbTaxFilingAttachment", Schema = "dbo")]
    public partial class TaxFilingAttachment
    {
        public static string SysDataSP { private get; set; } = "Sys_Data_TaxFilingAttachment";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Data '" + SysDataSP
                + "', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_Str = " + MyCode.Utils.valNull(search)
                + ", @Page_No = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @Page_Size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Data '" + SysDataSP
                + "', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_Str = " + MyCode.Utils.valNull(search)
                + ", @GoTo_Row_First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "Data '" + SysDataSP
                + "', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_Str = " + MyCode.Utils.valNull(search)
                + ", @GoTo_Row_Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Data '" + SysDataSP
                + "', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_Str = " + MyCode.Utils.valNull(search)
                + ", @GoTo_Row_Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "Data '" + SysDataSP
                + "', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_Str = " + MyCode.Utils.valNull(search)
                + ", @GoTo_Row_Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[Display(Name = "Id")]		public int EntryID { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[ForeignKey("TaxFilingTaxFilingFK")]		[Required]		[Display(Name = "Tax Filing")]		public int TaxFilingFK { get; set; }

	private TaxFiling TaxFilingFKNavigation;
	[ForeignKey("TaxFilingFK")]
	[InverseProperty("TaxFilingAttachmentTaxFilingFKs")]
		public virtual TaxFiling TaxFilingTaxFilingFK { 
			get
			{
				if (TaxFilingFK < 1)
					return null;
				if (TaxFilingFKNavigation == null)
					TaxFilingFKNavigation = DTO.TaxFiling_X("SELECT * FROM tbTaxFiling WHERE EntryID = " + TaxFilingFK).FirstOrDefault();
				return TaxFilingFKNavigation;
			}
		}
		[Display(Name = "Filename")]		[DataType(DataType.MultilineText)]		[Required]		[MaxLength(250)]		public string Filename { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[Display(Name = "File Size")]		public int? FileSize { get; set; }
		[Display(Name = "Mime Type")]		[MaxLength(150)]		public string MimeType { get; set; }
		[Display(Name = "Notes")]		[MaxLength(150)]		public string Notes { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[Display(Name = "Attachment Type")]		public int? AttachmentType { get; set; }

	private TaxFilingAttachmentType AttachmentTypeNavigation;
	[ForeignKey("AttachmentType")]
	[InverseProperty("TaxFilingAttachmentAttachmentTypes")]
		public virtual TaxFilingAttachmentType TaxFilingAttachmentTypeAttachmentType { 
			get
			{
				if (AttachmentType == null)
					return null;
				if (AttachmentTypeNavigation == null)
					AttachmentTypeNavigation = DTO.TaxFilingAttachmentType_X("SELECT * FROM tbTaxFilingAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault();
				return AttachmentTypeNavigation;
			}
		}

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[Display(Name = "Created By")]		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]		[Display(Name = "Created On")]		public DateTime? CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		[Display(Name = "Updated By")]		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]		[Display(Name = "Updated On")]		public DateTime? UpdatedOn { get; set; }
		[Required]		[Display(Name = "Deleted?")]		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]		[HiddenInput]		public long SysRowVersion { get; set; }
		[MaxLength(150)]		[Display(Name = "Sys Ref")]		public string SysRef { get; set; }
		public string Base64Data { get; set; }

        #region Get SQL

        public string _ModelName { get => "TaxFilingAttachment"; }
        public string _TableName { get => "tbTaxFilingAttachment"; }
        #if REPEAT // built in TaxFilingAttachment.cs
        public string _SelectSQL { get => "select * from [dbo].[vwTaxFilingAttachment]"; }
        #endif
        #endregion

        public override string ToString()
	    {
		    return ToStringUrlParameters().Replace(@"?", "").Replace(@"&amp;", ",").Replace(@"&", "");
	    }
	    
	    #if REPEAT // built in TaxFilingAttachment.cs
	    public string ToStringJson(bool withParents = true)
	    {
		    return ToStringUrlParameters(withParents).Replace(@"?", "").Replace(@"&amp;", ",").Replace(@"=", ":").Replace(@";", "\";").Replace(@":", ":\"");
	    }
	    #endif

		#if REPEAT // built in TaxFilingAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
        {
	        return "?"
						+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&amp;")
						+ (TaxFilingFK < 1 ? "" : withParents ? "TaxFilingFK=" + TaxFilingTaxFilingFK.ToStringUrlParameters(withParents) + "&amp;" : "TaxFilingFK=" + TaxFilingFK.ToString() + "&amp;")
						+ (string.IsNullOrEmpty(Filename) ? "" : @"Filename=" + Filename + "&amp;")
						+ (FileSize == null ? "" : @"FileSize=" + FileSize.ToString() + "&amp;")
						+ (string.IsNullOrEmpty(MimeType) ? "" : @"MimeType=" + MimeType + "&amp;")
						+ (string.IsNullOrEmpty(Notes) ? "" : @"Notes=" + Notes + "&amp;")
						+ (AttachmentType == null ? "" : withParents ? "AttachmentType=" + TaxFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;" : "AttachmentType=" + AttachmentType.ToString() + "&amp;")
						+ (CreatedBy == null ? "" : @"CreatedBy=" + CreatedBy.ToString() + "&amp;")
						+ (CreatedOn == null ? "" : @"CreatedOn=" + CreatedOn.ToString() + "&amp;")
						+ (UpdatedBy == null ? "" : @"UpdatedBy=" + UpdatedBy.ToString() + "&amp;")
						+ (UpdatedOn == null ? "" : @"UpdatedOn=" + UpdatedOn.ToString() + "&amp;")
						+ @"IsDeleted=" + IsDeleted.ToString() + "&amp;"
						+ @"SysRowVersion=" + SysRowVersion.ToString() + "&amp;"
						+ (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef=" + SysRef + "&amp;")
						+ @"";
        }
		#endif

	    public string ToStringUrl()
	    {
		    return ToStringUrlParameters().Replace(@"?", "").Replace(@"&", "");
	    }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxFilingAttachment_Search
	{
		public string SysDataSP { private get; set; } = "Sys_Data_TaxFilingAttachment";

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "EntryID")]	 	public int? EntryID_1 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "TaxFilingFK")]	 	public int? TaxFilingFK_1 { get; set; }

	[MaxLength(250)]	[Display(Name = "Filename")]	 	public string Filename_1 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "FileSize")]	 	public int? FileSize_1 { get; set; }

	[MaxLength(150)]	[Display(Name = "MimeType")]	 	public string MimeType_1 { get; set; }

	[MaxLength(150)]	[Display(Name = "Notes")]	 	public string Notes_1 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "AttachmentType")]	 	public int? AttachmentType_1 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "EntryID")]	 	[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]	public int? EntryID_2 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "TaxFilingFK")]	 	[GenericCompare(CompareToPropertyName = "TaxFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]	public int? TaxFilingFK_2 { get; set; }

	[MaxLength(250)]	[Display(Name = "Filename")]	 	public string Filename_2 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "FileSize")]	 	[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]	public int? FileSize_2 { get; set; }

	[MaxLength(150)]	[Display(Name = "MimeType")]	 	public string MimeType_2 { get; set; }

	[MaxLength(150)]	[Display(Name = "Notes")]	 	public string Notes_2 { get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "AttachmentType")]	 	[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]	public int? AttachmentType_2 { get; set; }

		public string Search()
		{
			return "Data '" + SysDataSP + "', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
						+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
						+ (TaxFilingFK_1 == null ? "" : ", @TaxFilingFK_1 = " + MyCode.Utils.valNull(TaxFilingFK_1.ToString(), true))
						+ (TaxFilingFK_2 == null ? "" : ", @TaxFilingFK_2 = " + MyCode.Utils.valNull(TaxFilingFK_2.ToString(), true))
						+ (Filename_1 == null ? "" : ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1.ToString()))
						+ (FileSize_1 == null ? "" : ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true))
						+ (FileSize_2 == null ? "" : ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true))
						+ (MimeType_1 == null ? "" : ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1.ToString()))
						+ (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1.ToString()))
						+ (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
						+ (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
	;
		}
	}
}
