using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models {
  [Table("tbFormqAttachment", Schema="dbo")]
  public partial class FormqAttachment {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int entryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int formqFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string filename;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? fileSize;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string mimeType;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? attachmentType;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? createdBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? createdOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? updatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? updatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long sysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string sysRef;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string base64Data;
    private Formq formq;
    private FormqAttachmentType formqAttachmentType;
    public FormqAttachment() {
    }
    private static string sysDataSP=A.OTWB.B(1236949);
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name="Id")]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    public int EntryID {
      get {
        return entryID;
      }
      set {
        entryID=value;
      }
    }
    [Required]
    [ForeignKey("FormqFormqFK")]
    [Display(Name="Formq")]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    public int FormqFK {
      get {
        return formqFK;
      }
      set {
        formqFK=value;
      }
    }
    [DataType(DataType.MultilineText)]
    [MaxLength(250)]
    [Display(Name="Filename")]
    [Required]
    public string Filename {
      get {
        return filename;
      }
      set {
        filename=value;
      }
    }
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="File Size")]
    public int? FileSize {
      get {
        return fileSize;
      }
      set {
        fileSize=value;
      }
    }
    [MaxLength(150)]
    [Display(Name="Mime Type")]
    public string MimeType {
      get {
        return mimeType;
      }
      set {
        mimeType=value;
      }
    }
    [MaxLength(150)]
    [Display(Name="Notes")]
    public string Notes {
      get {
        return notes;
      }
      set {
        notes=value;
      }
    }
    [Display(Name="Attachment Type")]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    public int? AttachmentType {
      get {
        return attachmentType;
      }
      set {
        attachmentType=value;
      }
    }
    [Display(Name="Created By")]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    public int? CreatedBy {
      get {
        return createdBy;
      }
      set {
        createdBy=value;
      }
    }
    [Display(Name="Created On")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
    public DateTime? CreatedOn {
      get {
        return createdOn;
      }
      set {
        createdOn=value;
      }
    }
    [Display(Name="Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
    public int? UpdatedBy {
      get {
        return updatedBy;
      }
      set {
        updatedBy=value;
      }
    }
    [Display(Name="Updated On")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
    public DateTime? UpdatedOn {
      get {
        return updatedOn;
      }
      set {
        updatedOn=value;
      }
    }
    [Required]
    [Display(Name="Deleted?")]
    public bool IsDeleted {
      get {
        return isDeleted;
      }
      set {
        isDeleted=value;
      }
    }
    [HiddenInput]
    [Display(Name="Sys Row Version")]
    public long SysRowVersion {
      get {
        return sysRowVersion;
      }
      set {
        sysRowVersion=value;
      }
    }
    [Display(Name="Sys Ref")]
    [MaxLength(150)]
    public string SysRef {
      get {
        return sysRef;
      }
      set {
        sysRef=value;
      }
    }
    public string Base64Data {
      get {
        return base64Data;
      }
      set {
        base64Data=value;
      }
    }
    public string _ModelName {
      get {
        return A.OTWB.B(1236606);
      }
    }
    public string _TableName {
      get {
        return A.OTWB.B(1236637);
      }
    }
    public string _SelectSQL {
      get {
        return A.OTWB.B(1236672);
      }
    }
    public static string SysDataSP { private get { return sysDataSP;} set { sysDataSP=value;}
    }
    #if REPEAT // built in FormqAttachment.cs
    public static string ALL(string search="", int pageNo=1, int pageSize=25) {
      return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16452)+pageNo.ToString(CultureInfo.InvariantCulture)+A.OTWB.B(16477)+pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search="") {
      return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16506)+id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search="") {
      return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16535)+id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search="") {
      return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16562)+id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search="") {
      return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16597)+id.ToString(CultureInfo.InvariantCulture);
    }
    #endif
    public override string ToString() {
      return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), A.OTWB.B(1525));
    }
    public string ToStringJson(bool withParents=true) {
      return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
    }
    #if REPEAT // built in FormqAttachment.cs
    public string ToStringUrlParameters(bool withParents=false) {
      return A.OTWB.B(8419)+(EntryID >= 1?A.OTWB.B(15084)+EntryID.ToString()+A.OTWB.B(6461):A.OTWB.B(15109))+(FormqFK < 1?A.OTWB.B(1525):(withParents?A.OTWB.B(1236770)+FormqFormqFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607):A.OTWB.B(1236745)+FormqFK.ToString()+A.OTWB.B(6461)))+(string.IsNullOrEmpty(Filename)?A.OTWB.B(23574):A.OTWB.B(23547)+Filename+A.OTWB.B(6461))+(!FileSize.HasValue?A.OTWB.B(23630):A.OTWB.B(23603)+FileSize.ToString()+A.OTWB.B(6461))+(string.IsNullOrEmpty(MimeType)?A.OTWB.B(23686):A.OTWB.B(23659)+MimeType+A.OTWB.B(6461))+(string.IsNullOrEmpty(Notes)?A.OTWB.B(15845):A.OTWB.B(15824)+Notes+A.OTWB.B(6461))+(!AttachmentType.HasValue?A.OTWB.B(1525):(withParents?A.OTWB.B(23754)+FormqAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+A.OTWB.B(3607):A.OTWB.B(23715)+AttachmentType.ToString()+A.OTWB.B(6461)))+(!CreatedBy.HasValue?A.OTWB.B(15897):A.OTWB.B(15868)+CreatedBy.ToString()+A.OTWB.B(6461))+(!CreatedOn.HasValue?A.OTWB.B(15957):A.OTWB.B(15928)+CreatedOn.ToString()+A.OTWB.B(6461))+(!UpdatedBy.HasValue?A.OTWB.B(16017):A.OTWB.B(15988)+UpdatedBy.ToString()+A.OTWB.B(6461))+(!UpdatedOn.HasValue?A.OTWB.B(16077):A.OTWB.B(16048)+UpdatedOn.ToString()+A.OTWB.B(6461))+A.OTWB.B(16108)+IsDeleted.ToString()+A.OTWB.B(16137)+SysRowVersion.ToString()+A.OTWB.B(6461)+(string.IsNullOrEmpty(SysRef)?A.OTWB.B(16199):A.OTWB.B(16176)+SysRef+A.OTWB.B(6461))+A.OTWB.B(16224);
    }
    #endif
    public string ToStringUrl() {
      return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), A.OTWB.B(1525)).Replace(A.OTWB.B(16224), A.OTWB.B(1525)).Replace(A.OTWB.B(6461), A.OTWB.B(1525));
    }
    [ForeignKey("FormqFK")]
    [InverseProperty("FormqAttachmentFormqFKs")]
    public virtual Formq FormqFormqFK {
      get {
        return FormqFK >= 1?formq??(formq=DTO.Formq_X(A.OTWB.B(1236795)+FormqFK.ToString()).FirstOrDefault()):null;
      }
    }
    [InverseProperty("FormqAttachmentAttachmentTypes")]
    [ForeignKey("AttachmentType")]
    public virtual FormqAttachmentType FormqAttachmentTypeAttachmentType {
      get {
        return AttachmentType.HasValue?formqAttachmentType??(formqAttachmentType=DTO.FormqAttachmentType_X(A.OTWB.B(1236884)+AttachmentType.ToString()).FirstOrDefault()):null;
      }
    }
  }
}
