using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
//---------------------------- Begin SocialMediaTalneViotachment -------------------------------//

[Table("tbSocialMediaTalneViotachment", Schema="dbo")]
public partial class SocialMediaTalneViotachment {
  private SocialMediaAccount _socialMediaAccount;
  private SocialMediaTalneViotachmentType _attachmentTypeEntry;

  public SocialMediaTalneViotachment() {}

  public string _ModelName {
      get {
         return "SocialMediaTalneViotachment";
      }
  }
  public string _TableName {
      get {
         return "tbSocialMediaTalneViotachment";
      }
  }
  public string _SelectSQL {
      get {
         return "SELECT * FROM SocialMediaTalneViotachmentView WITH (nolock) ";
      }
  }
  #if REPEAT // built in SocialMediaTalneViotachment.cs
  public override string ToString() {          
          return this.ToStringUrlParameters(false).Replace("{", "<").Replace("}", ">").Replace(",","");
  }
  public string ToStringJson(bool withParents=true) {
     return this.ToStringUrlParameters(withParents).Replace("{", "<").Replace("}", ">").Replace(":{","~{").Replace(",","~,").Replace(":",":\"");     
  }
  public string ToStringUrlParameters(bool withParents=false) {
          return "{" + 
            (this.EntryID < 1 ? "" : "EntryID:"+this.EntryID.ToString()+",") +
            (SocialMediaAccountFK < 1 ? "" : withParents ? "SocialMediaAccountSocialMediaAccountFK"+SocialMediaAccountSocialMediaAccountFK.ToStringUrlParameters(withParents)+"," :"SocialMediaAccountFK:"+SocialMediaAccountFK.ToString()+",")+
            (string.IsNullOrEmpty(Filename) ? "" : "Filename:\""+this.Filename+"\",") +
            (this.FileSize==null ? "" : "FileSize:"+this.FileSize.ToString()+",") +
            (string.IsNullOrEmpty(MimeType) ? "" : "MimeType:\""+this.MimeType+"\",") +
            (string.IsNullOrEmpty(Notes) ? "" : "Notes:\""+this.Notes+"\",") +
            (this.AttachmentType==null ? "" : withParents ? "SocialMediaTalneViotachmentTypeAttachmentType"+SocialMediaTalneViotachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"," :"AttachmentType:"+this.AttachmentType.ToString()+",") +
            (this.CreatedBy==null ? "" : "CreatedBy:"+this.CreatedBy.ToString()+",") +
            (this.CreatedOn==null ? "" : "CreatedOn:\""+this.CreatedOn.ToString()+"\",") +
            (this.UpdatedBy==null ? "" : "UpdatedBy:"+this.UpdatedBy.ToString()+",") +
            (this.UpdatedOn==null ? "" : "UpdatedOn:\""+this.UpdatedOn.ToString()+"\",") +
            "IsDeleted:"+ this.IsDeleted.ToString() + "," +
            "SysRowVersion:"+this.SysRowVersion.ToString() + "," +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef:\""+this.SysRef+"\"") +
      "}";
  }
  public string ToStringUrl() {          
          return this.ToStringUrlParameters(false).Replace("{", "").Replace("}","").Replace(",","");
  }
  #endif
	  /// <summary>
      /// Id is the primary identifier of the account attachment.
      /// </summary>
      [Key]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
      public int EntryID { 
          get; 
          set; 
      }
	  /// <summary>
	  /// SocialMediaAccountFK is the link to the id of the account table.
	  /// </summary>
      [ForeignKey("SocialMediaAccountSocialMediaAccountFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Social Media Account")]
      [Required]
      public int SocialMediaAccountFK { 
          get; 
          set; 
      }
	  /// <summary>
      /// Filename is the name of the file originally uploaded for this account.
      /// </summary>
      [MaxLength(250)]
      [Display(Name = "Filename")]
      [DataType(DataType.MultilineText)]
      [Required]
      public string Filename { 
          get; 
          set; 
      }
	  /// <summary>
      /// filesize holds the original number of bytes of the source file represented in b64 .
      /// </summary>
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "File Size")]
      public int? FileSize { 
          get; 
          set; 
      }
	  /// <summary>
      /// MimeType describes the type of file attached.
      /// </summary>
      [Display(Name = "Mime Type")]
      [MaxLength(150)]
      public string MimeType { 
          get; 
          set; 
      }
	  /// <summary>
      /// Notes are for the dev team to give additional information about the attachment.
      /// </summary>
      [MaxLength(150)]
      [Display(Name = "Notes")]
      public string Notes { 
          get; 
          set; 
      }
	  /// <summary>
	  /// AttachmentType is the type of attachment we are adding to the account.
	  /// </summary>
      [Display(Name = "Attachment Type")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AttachmentType { 
          get; 
          set; 
      }
      [Display(Name = "Created By")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? CreatedBy { 
          get; 
          set; 
      }
      [DataType(DataType.Date)]
      [Display(Name = "Created On")]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? CreatedOn { 
          get; 
          set; 
      }
      [Display(Name = "Updated By")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? UpdatedBy { 
          get; 
          set; 
      }
      [DataType(DataType.Date)]
      [Display(Name = "Updated On")]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true )]
      public DateTime? UpdatedOn { 
          get; 
          set; 
      }
      [Display(Name = "Deleted?")]
      [Required]
      public bool IsDeleted { 
          get; 
          set; 
      }
      [Display(Name = "Sys Row Version")]
      [HiddenInput]
      public long SysRowVersion { 
          get; 
          set; 
      }
      [MaxLength(150)]
      [Display(Name = "Sys Ref")]
      public string SysRef { 
          get; 
          set; 
      }
	public string Base64Data { get; set; }

	
	   //------------------------------------------------------------------
	   //associated foreign key links section
	   //------------------------------------------------------------------
       #if REPEAT // built in SocialMediaTalneViotachment.cs
       [InverseProperty("SocialMediaTalneViotachmentSocialMediaAccountFKs")]
       [ForeignKey("SocialMediaAccountFK")]
	   public virtual SocialMediaAccount SocialMediaAccountSocialMediaAccountFK { 
	      get {
	          if (SocialMediaAccountFK >= 1) {
	             if (_socialMediaAccount == null) {
	                 _socialMediaAccount = DTO.SocialMediaAccount_X("SELECT * FROM tbSocialMediaAccount WHERE EntryID="+SocialMediaAccountFK.ToString()).FirstOrDefault();
	             }
	             return _socialMediaAccount;
	          }
	          return null;
	      }
	   }
       #endif
	
	   //------------------------------------------------------------------
	   //associated foreign key links section
	   //------------------------------------------------------------------
       #if REPEAT // built in SocialMediaTalneViotachment.cs
       [InverseProperty("SocialMediaTalneViotachmentAttachmentTypes")]
       [ForeignKey("AttachmentType")]
	   public virtual SocialMediaTalneViotachmentType SocialMediaTalneViotachmentTypeAttachmentType { 
	      get {
	          if (AttachmentType != null) {
	             if (_attachmentTypeEntry == null) {
	                 _attachmentTypeEntry = DTO.SocialMediaTalneViotachmentType_X("SELECT * FROM tbSocialMediaTalneViotachmentType WHERE EntryID="+AttachmentType.ToString()).FirstOrDefault();
	             }
	             return _attachmentTypeEntry;
	          }
	          return null;
	      }
	   }
       #endif

#region SocialMediaTalneViotachment_Methods
    static string SQL = "dbo.SocialMediaTalneViotachmentView_sp";
    public static string SysDataSP { private get { return SQL; } set { SQL = value; } }
    #if REPEAT // built in SocialMediaTalneViotachment.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
             return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "") {
             return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ",@SelectFirstID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ",@SelectLastID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "") {
             return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ",@PreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "") {
             return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ",@NextEntryID=" + id.ToString(CultureInfo.InvariantCulture);
    }
    #endif
#endregion

}//end class SocialMediaTalneViotachment
//---------------------------- End SocialMediaTalneViotachment ---------------------------------//

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class SocialMediaTalneViotachment_Search {
      private string _sysDataSP = "dbo.SocialMediaTalneViotachmentView_sp";

      public SocialMediaTalneViotachment_Search() {
      }
	  /// <summary>
      /// Id is the primary identifier of the account attachment.
      /// </summary>
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
      public int? EntryID_1 { 
          get; 
          set; 
      }
	  /// <summary>
	  /// SocialMediaAccountFK is the link to the id of the account table.
	  /// </summary>
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "SocialMediaAccountFK")]
      public int? SocialMediaAccountFK_1 { 
          get; 
          set; 
      }
	  /// <summary>
      /// Filename is the name of the file originally uploaded for this account.
      /// </summary>
      [MaxLength(250)]
      [Display(Name = "Filename")]
      public string Filename_1 { 
          get; 
          set; 
      }
	  /// <summary>
      /// filesize holds the original number of bytes of the source file represented in b64 .
      /// </summary>
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "FileSize")]
      public int? FileSize_1 { 
          get; 
          set; 
      }
	  /// <summary>
      /// MimeType describes the type of file attached.
      /// </summary>
      [Display(Name = "MimeType")]
      [MaxLength(150)]
      public string MimeType_1 { 
          get; 
          set; 
      }
	  /// <summary>
      /// Notes are for the dev team to give additional information about the attachment.
      /// </summary>
      [MaxLength(150)]
      [Display(Name = "Notes")]
      public string Notes_1 { 
          get; 
          set; 
      }
	  /// <summary>
	  /// AttachmentType is the type of attachment we are adding to the account.
	  /// </summary>
      [Display(Name = "AttachmentType")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AttachmentType_1 { 
          get; 
          set; 
      }
	  /// <summary>
      /// Id is the primary identifier of the account attachment.
      /// </summary>
      [Display(Name = "EntryID")]
      [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_2 { 
          get; 
          set; 
      }
	  /// <summary>
	  /// SocialMediaAccountFK is the link to the id of the account table.
	  /// </summary>
      [Display(Name = "SocialMediaAccountFK")]
      [GenericCompare(CompareToPropertyName = "SocialMediaAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? SocialMediaAccountFK_2 { 
          get; 
          set; 
      }
	  /// <summary>
      /// Filename is the name of the file originally uploaded for this account.
      /// </summary>
      [MaxLength(250)]
      [Display(Name = "Filename")]
      public string Filename_2 { 
          get; 
          set; 
      }
	  /// <summary>
      /// filesize holds the original number of bytes of the source file represented in b64 .
      /// </summary>
      [Display(Name = "FileSize")]
      [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? FileSize_2 { 
          get; 
          set; 
      }
	  /// <summary>
      /// MimeType describes the type of file attached.
      /// </summary>
      [MaxLength(150)]
      [Display(Name = "MimeType")]
      public string MimeType_2 { 
          get; 
          set; 
      }
	  /// <summary>
      /// Notes are for the dev team to give additional information about the attachment.
      /// </summary>
      [MaxLength(150)]
      [Display(Name = "Notes")]
      public string Notes_2 { 
          get; 
          set; 
      }
	  /// <summary>
	  /// AttachmentType is the type of attachment we are adding to the account.
	  /// </summary>
      [Display(Name = "AttachmentType")]
      [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AttachmentType_2 { 
          get; 
          set; 
      }

public string SysDataSP  { private get { return _sysDataSP; } set { _sysDataSP = value; } }
public string Search()   {
      return "EXEC " + SysDataSP + 
	      " @UserID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
	      ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
	       (EntryID_1.HasValue ? "{EntryID: \"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")+
	       (EntryID_2.HasValue ? ",EntryID_2: \"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")+
	       (SocialMediaAccountFK_1.HasValue ? ",SocialMediaAccountFK: \"" + ErpWeb.Services.MyCode.Utils.valNull(SocialMediaAccountFK_1.ToString(), true) : "")+
	       (SocialMediaAccountFK_2.HasValue ? ",SocialMediaAccountFK_2: \"" + ErpWeb.Services.MyCode.Utils.valNull(SocialMediaAccountFK_2.ToString(), true) : "")+
	       (Filename_1 != null ? ",Filename: \"" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "")+
	       (FileSize_1.HasValue ? ",FileSize: \"" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")+
	       (FileSize_2.HasValue ? ",FileSize_2: \"" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")+
	       (MimeType_1 != null ? ",MimeType: \"" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "")+
	       (Notes_1 != null ? ",Notes: \"" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")+
	       (AttachmentType_1.HasValue ? ",AttachmentType: \"" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")+
	       (AttachmentType_2.HasValue ? ",AttachmentType_2: \"" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")
      ;
}
}//end class SocialMediaTalneViotachment_Search

}
