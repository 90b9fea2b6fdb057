namespace ErpWeb.Services.Models
{
  using System.ComponentModel.DataAnnotations;
  using ErpWeb.Services.MyCode;

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class AddressLocationAttachment_Search 
  {
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    [Display(Name = "AddressLocationFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? AddressLocationFK_1 { get; set; }
    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_1 { get; set; }
    [Display(Name = "FileSize")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FileSize_1 { get; set; }
    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_1 { get; set; }
    [Display(Name = "Notes")]
    [MaxLength(50)]
    public string Notes_1 { get; set; }
    [Display(Name = "AttachmentType")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? AttachmentType_1 { get; set; }
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }
    [Display(Name = "AddressLocationFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? AddressLocationFK_2 { get; set; }
    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_2 { get; set; }
    [Display(Name = "FileSize")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? FileSize_2 { get; set; }
    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_2 { get; set; }
    [Display(Name = "Notes")]
    [MaxLength(50)]
    public string Notes_2 { get; set; }
    [Display(Name = "AttachmentType")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? AttachmentType_2 { get; set; }

		string _SysDataSP = "[dbo].[pApplication_DataX]";
    public string SysDataSP
    {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

    #if REPEAT // built in AddressLocationAttachment_Search.cs
    public string Search()
    {
      return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "")
			 + (EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "")
			 + (AddressLocationFK_1.HasValue ? ", " + Utils.valNull(AddressLocationFK_1.ToString(), true) : "")
			 + (AddressLocationFK_2.HasValue ? ", " + Utils.valNull(AddressLocationFK_2.ToString(), true) : "")
			 + (Filename_1 != null ? ", " + Utils.valNull(Filename_1, false) : "")
			 + (FileSize_1.HasValue ? ", " + Utils.valNull(FileSize_1.ToString(), true) : "")
			 + (FileSize_2.HasValue ? ", " + Utils.valNull(FileSize_2.ToString(), true) : "")
			 + (MimeType_1 != null ? ", " + Utils.valNull(MimeType_1, false) : "")
			 + (Notes_1 != null ? ", " + Utils.valNull(Notes_1, false) : "")
			 + (AttachmentType_1.HasValue ? ", " + Utils.valNull(AttachmentType_1.ToString(), true) : "")
			 + (AttachmentType_2.HasValue ? ", " + Utils.valNull(AttachmentType_2.ToString(), true) : "");
    }
    #endif
  }
}
