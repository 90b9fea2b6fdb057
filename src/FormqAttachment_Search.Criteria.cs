using A;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models {
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class FormqAttachment_Search {
    string sysDataSP = A.OTWB.B(1236949);
    [Display(Name="EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    public int? EntryID_1 {
      get;
      set;
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="FormqFK")]
    public int? FormqFK_1 {
      get;
      set;
    }
    [Display(Name="Filename")]
    [MaxLength(250)]
    public string Filename_1 {
      get;
      set;
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="FileSize")]
    public int? FileSize_1 {
      get;
      set;
    }
    [Display(Name="MimeType")]
    [MaxLength(150)]
    public string MimeType_1 {
      get;
      set;
    }
    [Display(Name="Notes")]
    [MaxLength(150)]
    public string Notes_1 {
      get;
      set;
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="AttachmentType")]
    public int? AttachmentType_1 {
      get;
      set;
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name="EntryID")]
    public int? EntryID_2 {
      get;
      set;
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="FormqFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name="FormqFK")]
    public int? FormqFK_2 {
      get;
      set;
    }
    [MaxLength(250)]
    [Display(Name="Filename")]
    public string Filename_2 {
      get;
      set;
    }
    [GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="FileSize")]
    public int? FileSize_2 {
      get;
      set;
    }
    [Display(Name="MimeType")]
    [MaxLength(150)]
    public string MimeType_2 {
      get;
      set;
    }
    [Display(Name="Notes")]
    [MaxLength(150)]
    public string Notes_2 {
      get;
      set;
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name="AttachmentType")]
    public int? AttachmentType_2 {
      get;
      set;
    }
    public string SysDataSP { private get{ return sysDataSP;} set{ sysDataSP=value;}
    }
    #if REPEAT // built in FormqAttachment_Search.cs
    public string Search() {
      return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+(!EntryID_1.HasValue?A.OTWB.B(1525):A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(), true))+(!EntryID_2.HasValue?A.OTWB.B(1525):A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(), true))+(!FormqFK_1.HasValue?A.OTWB.B(1525):A.OTWB.B(1236992)+Utils.valNull(FormqFK_1.ToString(), true))+(!FormqFK_2.HasValue?A.OTWB.B(1525):A.OTWB.B(1237023)+Utils.valNull(FormqFK_2.ToString(), true))+(Filename_1 == null?A.OTWB.B(1525):A.OTWB.B(24225)+Utils.valNull(Filename_1, false))+(!FileSize_1.HasValue?A.OTWB.B(1525):A.OTWB.B(24258)+Utils.valNull(FileSize_1.ToString(), true))+(!FileSize_2.HasValue?A.OTWB.B(1525):A.OTWB.B(24291)+Utils.valNull(FileSize_2.ToString(), true))+(MimeType_1 == null?A.OTWB.B(1525):A.OTWB.B(24324)+Utils.valNull(MimeType_1, false))+(Notes_1 == null?A.OTWB.B(1525):A.OTWB.B(17503)+Utils.valNull(Notes_1, false))+(!AttachmentType_1.HasValue?A.OTWB.B(1525):A.OTWB.B(24357)+Utils.valNull(AttachmentType_1.ToString(), true))+(!AttachmentType_2.HasValue?A.OTWB.B(1525):A.OTWB.B(24402)+Utils.valNull(AttachmentType_2.ToString(), true));
    }
    #endif
  }
}
