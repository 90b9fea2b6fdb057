using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    #region CacBodMeetingAttachment

    // clsModel for "CacBodMeetingAttachment"
    [Table("tbCacBodMeetingAttachment", Schema = "dbo")]
    public partial class CacBodMeetingAttachment
    {
        static string _SysDataSP = "tbCacBodMeetingAttachment__Search";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 1,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                + Utils.valNull(search) + ","
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #if REPEAT // built in CacBodMeetingAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 2,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                + Utils.valNull(search) + ","
                + "" + "," + "" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 3,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                + Utils.valNull(search) + ","
                + "" + "," + "" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 4,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                + Utils.valNull(search) + ","
                + "" + "," + "" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 5,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                + Utils.valNull(search) + ","
                + "" + "," + "" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #region Properties

        [Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }



        // FK: CacBodMeeting
        [Required]
        [Display(Name = "Cac Bod Meeting")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CacBodMeetingCacBodMeetingFK")] // refers to "CacBodMeetingCacBodMeetingFK" in the Current Model/Class (same file) 
        public int CacBodMeetingFK { get; set; }


        [MaxLength(250)]
        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }


        [Display(Name = "File Size")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }


        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }


        // FK: CacBodMeetingAttachmentType
        [Display(Name = "Attachment Type")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }


        [Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public Int64 SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        public string Base64Data { get; set; }
        #endregion
        #region ToString

        public string _ModelName { get { return GetType().Name; } }
        public string _TableName { get { return "tbCacBodMeetingAttachment"; } }
        public string _SelectSQL { get { return "EXEC [tbCacBodMeetingAttachment__Search] 2,&LOGGEDIN,"; } }


        #if REPEAT // built in CacBodMeetingAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("~", "[").Replace("^", "]").Replace(Consts.Comma, ""); // Replace needed for use in Windows File Name 
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("~", "[").Replace("^", "]").Replace("\\", "%5C")
                .Replace("{", "%7B").Replace("}", "%7D");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string returnString = "~"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + Consts.Comma
                + (CacBodMeetingFK < 1 ? "" : withParents ? "CacBodMeetingFK=" + "[" + CacBodMeetingCacBodMeetingFK.ToStringUrlParameters(withParents) + "]" + Consts.Comma : "CacBodMeetingFK=" + CacBodMeetingFK.ToString() + Consts.Comma)
                + "Filename=" + (Filename == null ? "" : Filename) + Consts.Comma
                + "FileSize=" + (FileSize == null ? "" : FileSize.Value.ToString()) + Consts.Comma
                + "MimeType=" + (MimeType == null ? "" : MimeType) + Consts.Comma
                + "Notes=" + (Notes == null ? "" : Notes) + Consts.Comma
                + (AttachmentType == null ? "" : withParents ? "AttachmentType=" + "[" + CacBodMeetingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]" + Consts.Comma : "AttachmentType=" + AttachmentType.Value.ToString() + Consts.Comma)
                + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.Value.ToString()) + Consts.Comma
                + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.Value.ToString()) + Consts.Comma
                + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.Value.ToString()) + Consts.Comma
                + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.Value.ToString()) + Consts.Comma
                + "IsDeleted=" + IsDeleted + Consts.Comma
                + "SysRowVersion=" + SysRowVersion + Consts.Comma
                + "SysRef=" + (SysRef == null ? "" : SysRef) + Consts.Comma +
                "]";
            return returnString;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("~", "").Replace("]", "").Replace(Consts.Comma, "");
        }
        #endif
        #endregion
        #region Navigation

        // relationship for "CacBodMeetingCacBodMeetingFK"
        #if REPEAT // built in CacBodMeetingAttachment.cs
        [InverseProperty("CacBodMeetingAttachmentCacBodMeetingFKs")]
        [ForeignKey("CacBodMeetingFK")]  // refers to "CacBodMeetingCacBodMeetingFK" as defined in Current Model/Class (this file)
        public virtual CacBodMeeting CacBodMeetingCacBodMeetingFK
        {
            get
            {
                return CacBodMeetingFK < 1 ? null : _CacBodMeetingCacBodMeetingFK ?? (_CacBodMeetingCacBodMeetingFK = DTO.CacBodMeeting_X("EXEC [tbCacBodMeeting__Search] 2,&LOGGEDIN," + CacBodMeetingFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        CacBodMeeting _CacBodMeetingCacBodMeetingFK { get; set; }


        // relationship for "CacBodMeetingAttachmentTypeAttachmentType"
        #if REPEAT // built in CacBodMeetingAttachment.cs
        [InverseProperty("CacBodMeetingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]  // refers to "CacBodMeetingAttachmentTypeAttachmentType" as defined in Current Model/Class (this file)
        public virtual CacBodMeetingAttachmentType CacBodMeetingAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType == null ? null : _CacBodMeetingAttachmentTypeAttachmentType ?? (_CacBodMeetingAttachmentTypeAttachmentType = DTO.CacBodMeetingAttachmentType_X("EXEC [tbCacBodMeetingAttachmentType__Search] 2,&LOGGEDIN," + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif

        CacBodMeetingAttachmentType _CacBodMeetingAttachmentTypeAttachmentType { get; set; }
        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacBodMeetingAttachment_Search
    {
        #region Properties

        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "CacBodMeetingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacBodMeetingFK_1 { get; set; }


        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }


        [Display(Name = "FileSize")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }


        [Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }


        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacBodMeetingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CacBodMeetingFK")]
        public int? CacBodMeetingFK_2 { get; set; }


        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }


        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }


        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }


        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        #endregion
        string _SysDataSP = "tbCacBodMeetingAttachment__Search";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #region Search

        public string Search()
        {
            return "EXEC " + SysDataSP + " 1,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "," + Utils.valNull(EntryID_1?.ToString(), true)
                + "," + Utils.valNull(EntryID_2?.ToString(), true)
                + "," + Utils.valNull(CacBodMeetingFK_1?.ToString(), true)
                + "," + Utils.valNull(CacBodMeetingFK_2?.ToString(), true)
                + "," + Utils.valNull(Filename_1)
                + "," + Utils.valNull(FileSize_1?.ToString(), true)
                + "," + Utils.valNull(FileSize_2?.ToString(), true)
                + "," + Utils.valNull(MimeType_1)
                + "," + Utils.valNull(Notes_1)
                + "," + Utils.valNull(AttachmentType_1?.ToString(), true)
                + "," + Utils.valNull(AttachmentType_2?.ToString(), true)
            ;
        }
        #endregion
    }
    #endregion
}
