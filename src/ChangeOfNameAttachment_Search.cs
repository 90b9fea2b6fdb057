using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public partial class ChangeOfNameAttachment_Search
   {
      public ChangeOfNameAttachment_Search()
      {
      }

      [Display(Name = "EntryID")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_1 { get; set; }
      [Display(Name = "ChangeOfNameFK")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ChangeOfNameFK_1 { get; set; }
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
      [MaxLength(150)]
      public string Notes_1 { get; set; }
      [Display(Name = "AttachmentType")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AttachmentType_1 { get; set; }
      [Display(Name = "EntryID")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? EntryID_2 { get; set; }
      [Display(Name = "ChangeOfNameFK")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ChangeOfNameFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? ChangeOfNameFK_2 { get; set; }
      [Display(Name = "Filename")]
      [MaxLength(250)]
      public string Filename_2 { get; set; }
      [Display(Name = "FileSize")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? FileSize_2 { get; set; }
      [Display(Name = "MimeType")]
      [MaxLength(150)]
      public string MimeType_2 { get; set; }
      [Display(Name = "Notes")]
      [MaxLength(150)]
      public string Notes_2 { get; set; }
      [Display(Name = "AttachmentType")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? AttachmentType_2 { get; set; }

      private string _SysDataSP = "Web_tbChangeOfNameAttachment_SEL";

      public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

      #if REPEAT // built in ChangeOfNameAttachment.TextAndNavigation.cs
      public string Search()
      {
         return "EXEC dbo." + SysDataSP + 
            " 0, " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-77") + ", " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-77") +
            (EntryID_1.HasValue ? " AND table.EntryID " + (EntryID_2.HasValue ? ">=" : "=") + " " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? " AND table.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (ChangeOfNameFK_1.HasValue ? " AND table.ChangeOfNameFK " + (ChangeOfNameFK_2.HasValue ? ">=" : "=") + " " + Utils.valNull(ChangeOfNameFK_1.ToString(), true) : "") +
            (ChangeOfNameFK_2.HasValue ? " AND table.ChangeOfNameFK <= " + Utils.valNull(ChangeOfNameFK_2.ToString(), true) : "") +
            (Filename_1 == null ? "" : " AND table.Filename LIKE " + Utils.valNull(Filename_1, false)) +
            (FileSize_1.HasValue ? " AND table.FileSize " + (FileSize_2.HasValue ? ">=" : "=") + " " + Utils.valNull(FileSize_1.ToString(), true) : "") +
            (FileSize_2.HasValue ? " AND table.FileSize <= " + Utils.valNull(FileSize_2.ToString(), true) : "") +
            (MimeType_1 == null ? "" : " AND table.MimeType LIKE " + Utils.valNull(MimeType_1, false)) +
            (Notes_1 == null ? "" : " AND table.Notes LIKE " + Utils.valNull(Notes_1, false)) +
            (AttachmentType_1.HasValue ? " AND table.AttachmentType " + (AttachmentType_2.HasValue ? ">=" : "=") + " " + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
            (AttachmentType_2.HasValue ? " AND table.AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true) : "");
      }
      #endif
   }
}
