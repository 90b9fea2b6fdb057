using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
 

using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ErpWeb.Services.Models{
/// <summary>Attachments (images, PDFs etc.) for a message</summary>
[Table(name: "tbChatAttachment", Schema = "dbo")]
public partial class ChatAttachment {

    private Chat _chatChatFK;
    private ChatAttachmentType _chatAttachmentTypeAttachmentType;

    /// <summary>public ChatAttachment, </summary>
    public ChatAttachment(){} 

    /// <summary>ALL ChatAttachment </summary>
    #if REPEAT // built in ChatAttachment.cs
    public static string SysDataSP { private get; set; } = "cb_tbChatAttachment_w_SysData";
    #endif

    /// <summary>Section of SysDataSP</summary>
    #if REPEAT // built in ChatAttachment.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
         return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @where = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    #endif

    /// <summary>Section of SysDataSP </summary>
    #if REPEAT // built in ChatAttachment.cs
    public static string RowFirst(int id, string search = "")
    {
         return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @where = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowCurrentEntryID =  " + id.ToString(CultureInfo.InvariantCulture);
    }
    #endif

    /// <summary>Section of SysDataSP</summary>
    #if REPEAT // built in ChatAttachment.cs
    public static string RowLast(int id, string search = "")
    {
         return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @where = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowCurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
    }
    #endif

    /// <summary>Section of SysDataSP</summary>
    #if REPEAT // built in ChatAttachment.cs
    public static string RowPrevious(int id, string search = "")
    {
         return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @where = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
    }
    #endif

    /// <summary>Section of SysDataSP</summary>
    #if REPEAT // built in ChatAttachment.cs
    public static string RowNext(int id, string search = "")
    {
         return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @where = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
    }
    #endif


    /// <summary>EntryID Id</summary>
        [Key][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Id")]    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
                
        /// <summary>Chat [FK] Chat</summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Required]    [Display(Name = "Chat")]    [ForeignKey("ChatChatFK")]
        public int ChatFK { get; set; }
        
        /// <summary>Filename Filename</summary>
        [Required]    [Display(Name = "Filename")]    [DataType(DataType.MultilineText)][MaxLength(250)]
        public string Filename { get; set; }
        
        /// <summary>FileSize File Size</summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "File Size")]
        public int? FileSize { get; set; }
        
        /// <summary>MimeType Mime Type</summary>
        [Display(Name = "Mime Type")]    [MaxLength(150)]
        public string MimeType { get; set; }
        
        /// <summary>Notes Notes</summary>
        [Display(Name = "Notes")]    [MaxLength(50)]
        public string Notes { get; set; }
        
        /// <summary>AttachmentType [FK] Attachment Type</summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }
        
        /// <summary>CreatedBy Created By</summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        
        /// <summary>CreatedOn Created On</summary>
        [DataType(DataType.Date)]    [Display(Name = "Created On")]    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        /// <summary>UpdatedBy Updated By</summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        
        /// <summary>UpdatedOn Updated On</summary>
        [DataType(DataType.Date)]    [Display(Name = "Updated On")]    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        /// <summary>IsDeleted Deleted?</summary>
        [Required][Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        /// <summary>SysRowVersion Sys Row Version</summary>
        [Display(Name = "Sys Row Version")][HiddenInput]
        public long SysRowVersion { get; set; }
                
        /// <summary>SysRef Sys Ref</summary>
        [Display(Name = "Sys Ref")]    [MaxLength(150)]
        public string SysRef { get; set; }
        
        /// <summary>Base64Data</summary>
        public string Base64Data { get; set; }
        
        /// <summary>ModelName</summary>
        public string _ModelName => "ChatAttachment";
        
        /// <summary>TableName</summary>
        public string _TableName => "tbChatAttachment";
        
        /// <summary>SP </summary>
         public string _SelectSQL => "exec cb_tbChatAttachment_upd (2) EntryID = ";
        
        /// <summary>ToString(override)</summary>
        #if REPEAT // built in ChatAttachment.cs
        public override string ToString() {
             return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(";", "");
        }
        #endif
        
        /// <summary>ToStringJson</summary>
        #if REPEAT // built in ChatAttachment.cs
        public string ToStringJson(bool withParents = true) {
              return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("':'", "\":\"").Replace("',", "\",").Replace("'}", "\"}");
        }
        #endif

        /// <summary>ToStringUrlParameters(all fields)</summary>
        #if REPEAT // built in ChatAttachment.cs
        public string ToStringUrlParameters(bool withParents = false) {

            return "?"
             + (EntryID < 1 ? "EntryID=''" : "EntryID = " + EntryID.ToString() + "&") 
             + (ChatFK < 1 ? "" : (!withParents ? "ChatFK = " + ChatFK.ToString() + "&" : "Chat = { " + ChatChatFK.ToStringUrlParameters(withParents) + "},"))
             + (string.IsNullOrEmpty(Filename) ? "Filename=''" : "Filename = " + Filename + "&") 
             + (!FileSize.HasValue ? "FileSize=''" : "FileSize = " + FileSize.ToString() + "&") 
             + (string.IsNullOrEmpty(MimeType) ? "MimeType=''" : "MimeType = " + MimeType + "&") 
             + (string.IsNullOrEmpty(Notes) ? "Notes=''" : "Notes = " + Notes + "&") 
             + (!AttachmentType.HasValue ? "" : (withParents ? "AttachmentType = { " + ChatAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}," : "AttachmentType = " + AttachmentType.ToString() + "&" ))
             + (!CreatedBy.HasValue ? "CreatedBy=''" : "CreatedBy = " + CreatedBy.ToString() + "&") 
             + (!CreatedOn.HasValue ? "CreatedOn=''" : "CreatedOn = " + CreatedOn.ToString() + "&") 
             + (!UpdatedBy.HasValue ? "UpdatedBy=''" : "UpdatedBy = " + UpdatedBy.ToString() + "&") 
             + (!UpdatedOn.HasValue ? "UpdatedOn=''" : "UpdatedOn = " + UpdatedOn.ToString() + "&") 
                + "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
             + (string.IsNullOrEmpty(SysRef) ? "SysRef=''" : "SysRef = " + SysRef + "&") 
             + ""; 
        }
        #endif

        /// <summary>ToStringUrlParameters(Url Query String format)</summary>
        #if REPEAT // built in ChatAttachment.cs
        public string ToStringUrl() {

            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif


    /// <summary>ChatChatFK </summary>
    #if REPEAT // built in ChatAttachment.cs
    [ForeignKey("ChatFK")][InverseProperty("ChatAttachmentChatFKs")]
    public virtual Chat ChatChatFK        
    { get {
               return (ChatFK < 1) ? null : (_chatChatFK ?? (_chatChatFK = DTO.Chat_X("SELECT * FROM tbChat WHERE EntryID = " + ChatFK.ToString()).FirstOrDefault()));
      }    
    } 
    #endif
        

    /// <summary>ChatAttachmentTypeAttachmentType </summary>
    #if REPEAT // built in ChatAttachment.cs
    [ForeignKey("AttachmentType")][InverseProperty("ChatAttachmentAttachmentTypes")]
    public virtual ChatAttachmentType ChatAttachmentTypeAttachmentType        
    { get {
               return !AttachmentType.HasValue ? null : (_chatAttachmentTypeAttachmentType ?? (_chatAttachmentTypeAttachmentType = DTO.ChatAttachmentType_X("SELECT * FROM tbChatAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()));
      }    
    } 
    #endif
    }

/// <summary>Search/filter fields ChatAttachment</summary>
public partial class ChatAttachment_Search {

    /// <summary>ChatAttachment_Search </summary>
    public ChatAttachment_Search(){}
                 
    /// <summary>EntryID_1 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }

    /// <summary>ChatFK_1 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "ChatFK")]
    public int? ChatFK_1 { get; set; }

    /// <summary>Filename_1 </summary>
    [Display(Name = "Filename")]    [MaxLength(250)]
    public string Filename_1 { get; set; }

    /// <summary>FileSize_1 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "FileSize")]
    public int? FileSize_1 { get; set; }

    /// <summary>MimeType_1 </summary>
    [Display(Name = "MimeType")]    [MaxLength(150)]
    public string MimeType_1 { get; set; }

    /// <summary>Notes_1 </summary>
    [Display(Name = "Notes")]    [MaxLength(50)]
    public string Notes_1 { get; set; }

    /// <summary>AttachmentType_1 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "AttachmentType")]
    public int? AttachmentType_1 { get; set; }

    /// <summary>EntryID_2 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "EntryID")]    [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }

    /// <summary>ChatFK_2 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "ChatFK")]    [GenericCompare(CompareToPropertyName="ChatFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? ChatFK_2 { get; set; }

    /// <summary>Filename_2 </summary>
    [Display(Name = "Filename")]    [MaxLength(250)]
    public string Filename_2 { get; set; }

    /// <summary>FileSize_2 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "FileSize")]    [GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? FileSize_2 { get; set; }

    /// <summary>MimeType_2 </summary>
    [Display(Name = "MimeType")]    [MaxLength(150)]
    public string MimeType_2 { get; set; }

    /// <summary>Notes_2 </summary>
    [Display(Name = "Notes")]    [MaxLength(50)]
    public string Notes_2 { get; set; }

    /// <summary>AttachmentType_2 </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]    [Display(Name = "AttachmentType")]    [GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? AttachmentType_2 { get; set; }
    
    /// <summary>Set SysDataSP </summary>
    #if REPEAT // built in ChatAttachment_Search.cs
    public string SysDataSP { private get; set; } = "cb_tbChatAttachment_w_SysData";
    #endif

    /// <summary>Search</summary>
    public string Search() {

        return "exec " + SysDataSP
             + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
             + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
             + (!ChatFK_1.HasValue ? "" : ", @ChatFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ChatFK_1.ToString(), true))
             + (!ChatFK_2.HasValue ? "" : ", @ChatFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ChatFK_2.ToString(), true))
             + (Filename_1 == null ? "" : ", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
             + (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
             + (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
             + (MimeType_1 == null ? "" : ", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
             + (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
             + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
             + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
                ;
    
     }
    }
}
