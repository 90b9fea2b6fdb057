using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelAttachment", Schema="dbo")]
    public partial class HotelAttachment
    {
        private static string SP = "sp_select_tbHotelAttachment";
        public HotelAttachment()
        {
        }

        #region ============================================================================ PROPERTIES

                [Key()]
                [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
                [Display(Name="Id")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
                [Display(Name="Hotel")]
                [Required()]
                [ForeignKey("HotelHotelFK")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int HotelFK { get; set; }
                [Display(Name="Filename")]
                [Required()]
                [MaxLength(250)]
                [DataType(DataType.MultilineText)]
        public string Filename { get; set; }
                [Display(Name="File Size")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
                [Display(Name="Mime Type")]
                [MaxLength(150)]
        public string MimeType { get; set; }
                [Display(Name="Notes")]
                [MaxLength(150)]
        public string Notes { get; set; }
                [Display(Name="Attachment Type")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
                [Display(Name="Created By")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
                [Display(Name="Created On")]
                [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
                [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
                [Display(Name="Updated By")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
                [Display(Name="Updated On")]
                [DisplayFormat(DataFormatString= "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
                [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
                [Display(Name="Deleted?")]
                [Required()]
        public bool IsDeleted { get; set; }
                [Display(Name="Sys Row Version")]
                [HiddenInput()]
        public Int64 SysRowVersion { get; set; }
                [Display(Name="Sys Ref")]
                [MaxLength(150)]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }
        #endregion
        #region ============================================================================ PROPERTIES CONSTANTS
        public string _ModelName { get { return "HotelAttachment"; } }
        public string _TableName { get { return "tbHotelAttachment"; } }
        public string _SelectSQL { get { return "sp_select_tbHotelAttachment"; } }
        #endregion
        #region ============================================================================ OVERRIDE FUNCTIONS

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&","@").Replace("?","!").Replace("htt_p","http") ;
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "@").Replace("?", "!").Replace("htt_p", "http").Replace(":", "|_|").Replace("null", "0");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                +   (this.EntryID < 1 ? "" : "entryID="+this.EntryID.ToString()+"&")
                +   (this.HotelFK < 1 ? "" : (withParents ? "hotelFK=" + this.HotelHotelFK.ToStringUrlParameters(withParents) + "&" : "hotelFK="+this.HotelFK.ToString()+"&"))
                +   (string.IsNullOrEmpty(this.Filename) ? "" : "filename="+this.Filename+"&")
                +   (!this.FileSize.HasValue ? "" : "fileSize="+this.FileSize.ToString()+"&")
                +   (string.IsNullOrEmpty(this.MimeType) ? "" : "mimeType="+this.MimeType+"&")
                +   (string.IsNullOrEmpty(this.Notes) ? "" : "notes="+this.Notes+"&")
                +   (!this.AttachmentType.HasValue ? "" : (withParents ? "attachmentType=" + this.HotelAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "attachmentType="+this.AttachmentType.ToString()+"&"))
                +   (!this.CreatedBy.HasValue ? "" : "createdBy="+this.CreatedBy.ToString()+"&")
                +   (!this.CreatedOn.HasValue ? "" : "createdOn="+this.CreatedOn.ToString()+"&")
                +   (!this.UpdatedBy.HasValue ? "" : "updatedBy="+this.UpdatedBy.ToString()+"&")
                +   (!this.UpdatedOn.HasValue ? "" : "updatedOn="+this.UpdatedOn.ToString()+"&")
                +   "isDeleted="+this.IsDeleted+"&"
                +   "sysRowVersion="+this.SysRowVersion+"&"
                +   (string.IsNullOrEmpty(this.SysRef) ? "" : "sysRef="+this.SysRef+"&")
                +   ""
                ;
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?","").Replace("&","").Replace("htt_p","http");
        }

        #endregion
        #region ============================================================================ NAVIGATION PROPERTIES

        private Hotel x_Hotel_HotelFK; 

        #if REPEAT // built in HotelAttachment.cs
        [ForeignKey("HotelFK")]
        [InverseProperty("HotelAttachmentHotelFKs")]
        public virtual Hotel HotelHotelFK
        {
            get { return (this.HotelFK<1) ? null : x_Hotel_HotelFK ?? (x_Hotel_HotelFK = DTO.Hotel_X("SELECT * FROM tbHotel WHERE EntryID="+HotelFK.ToString()).FirstOrDefault()); }
        }
        #endif

        private HotelAttachmentType x_HotelAttachmentType_AttachmentType; 

        #if REPEAT // built in HotelAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("HotelAttachmentAttachmentTypes")]
        public virtual HotelAttachmentType HotelAttachmentTypeAttachmentType
        {
            get { return (!this.AttachmentType.HasValue) ? null : x_HotelAttachmentType_AttachmentType ?? (x_HotelAttachmentType_AttachmentType = DTO.HotelAttachmentType_X("SELECT * FROM tbHotelAttachmentType WHERE EntryID="+AttachmentType.ToString()).FirstOrDefault()); }
        }
        #endif

        #endregion
        #region ============================================================================ STATIC SP_Select GETTING DATA FROM SP

        #if REPEAT // built in HotelAttachment.cs
        public static string SysDataSP { private get { return SP; } set { SP = value; } }
        #endif

        #if REPEAT // built in HotelAttachment.cs
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25 )
        {
            return "exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search="")
        {
            return "exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@first="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search="")
        {
            return "exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@last="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search="")
        {
            return "exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@previous="+id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search="")
        {
            return "exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@next="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
}
    public partial class HotelAttachment_Search
    {
        private string SP = "sp_select_tbHotelAttachment";
        public HotelAttachment_Search()
        {
        }

        #region ============================================================================ PROPERTIES

                [Display(Name="EntryID")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
                [Display(Name="HotelFK")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? HotelFK_1 { get; set; }
                [MaxLength(250)]
                [Display(Name="Filename")]
        public string Filename_1 { get; set; }
                [Display(Name="FileSize")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize_1 { get; set; }
                [Display(Name="MimeType")]
                [MaxLength(150)]
        public string MimeType_1 { get; set; }
                [Display(Name="Notes")]
                [MaxLength(150)]
        public string Notes_1 { get; set; }
                [Display(Name="AttachmentType")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType_1 { get; set; }
                [Display(Name="EntryID")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
                [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }
                [Display(Name="HotelFK")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
                [GenericCompare(CompareToPropertyName="HotelFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public Int32? HotelFK_2 { get; set; }
                [MaxLength(250)]
                [Display(Name="Filename")]
        public string Filename_2 { get; set; }
                [Display(Name="FileSize")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
                [GenericCompare(CompareToPropertyName="FileSize_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public Int32? FileSize_2 { get; set; }
                [Display(Name="MimeType")]
                [MaxLength(150)]
        public string MimeType_2 { get; set; }
                [Display(Name="Notes")]
                [MaxLength(150)]
        public string Notes_2 { get; set; }
                [Display(Name="AttachmentType")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
                [GenericCompare(CompareToPropertyName="AttachmentType_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public Int32? AttachmentType_2 { get; set; }
        #endregion
        #region ============================================================================ SEARCH STRING
        #if REPEAT // built in HotelAttachment_Search.cs
        public string SysDataSP { private get { return SP; } set { SP = value; } }
        public string Search()
        {
            return "exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                +  (this.EntryID_1.HasValue ? ",@entryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true) : "")
                +  (this.EntryID_2.HasValue ? ",@entryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true) : "")
                +  (this.HotelFK_1.HasValue ? ",@hotelFK_1=" + Utils.valNull(this.HotelFK_1.ToString(),true) : "")
                +  (this.HotelFK_2.HasValue ? ",@hotelFK_2=" + Utils.valNull(this.HotelFK_2.ToString(),true) : "")
                +  (this.Filename_1 != null ? ",@filename_1=" + Utils.valNull(this.Filename_1,false) : "")
                +  (this.FileSize_1.HasValue ? ",@fileSize_1=" + Utils.valNull(this.FileSize_1.ToString(),true) : "")
                +  (this.FileSize_2.HasValue ? ",@fileSize_2=" + Utils.valNull(this.FileSize_2.ToString(),true) : "")
                +  (this.MimeType_1 != null ? ",@mimeType_1=" + Utils.valNull(this.MimeType_1,false) : "")
                +  (this.Notes_1 != null ? ",@notes_1=" + Utils.valNull(this.Notes_1,false) : "")
                +  (this.AttachmentType_1.HasValue ? ",@attachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(),true) : "")
                +  (this.AttachmentType_2.HasValue ? ",@attachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(),true) : "")
                ;
        }
        #endif
        #endregion
    }
}
