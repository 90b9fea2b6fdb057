#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;

    // LeaveScheduleAttachment
    [Table(@"tbLeaveScheduleAttachment", Schema = @"dbo")]
    public partial class LeaveScheduleAttachment
    {
        public LeaveScheduleAttachment()
        {
        }

        private static string _SysDataSP = $"sysDataUI"; 
        [Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
		public int EntryID { get; set; } // Id (Primary key)

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Leave Schedule")]
		[ForeignKey("LeaveScheduleLeaveScheduleFK")]
		[Required]
        public int LeaveScheduleFK { get; set; } // LeaveScheduleFK

        [Display(Name = "Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; } // Filename (length: 250)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
		public int? FileSize { get; set; } // FileSize

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; } // MimeType (length: 150)

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; } // Notes (length: 150)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; } // AttachmentType

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; } // CreatedBy

		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; } // CreatedOn

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; } // UpdatedBy

		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; } // UpdatedOn

		[Required]
        [Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; } // IsDeleted

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; } // SysRowVersion

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } // SysRef (length: 150)

        public string _ModelName
        {
            get { return "LeaveScheduleAttachment"; }
        }

        public string _TableName
        {
            get { return "tbLeaveScheduleAttachment"; }
        }

        public string _SelectSQL
        {
            get { return @"SELECT t0.* FROM [tbLeaveScheduleAttachment] t0 "; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"&", @"+").Replace(@"=", @":").Replace(@"?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"&", @"+").Replace(@"=", @":").Replace(@"""", @"\""").Replace(@"“", @"\""").Replace(@"”", @"\""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string result = @":" + 
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + @"&") + 
                (LeaveScheduleFK < 1 ? "" : (withParents ? "LeaveScheduleFK=" + LeaveScheduleLeaveScheduleFK.ToStringUrlParameters(withParents) + @"&" : "LeaveScheduleFK=" + LeaveScheduleFK.ToString() + @"&")) + 
                (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + @"&") + 
                (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + @"&") + 
                (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + @"&") + 
                (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + @"&") + 
                (!AttachmentType.HasValue ? "" : (withParents ? "AttachmentType=" + LeaveScheduleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&" : "AttachmentType=" + AttachmentType.ToString() + @"&")) + 
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + @"&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + @"&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + @"&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + @"&") + 
                @"IsDeleted=" + IsDeleted.ToString() + @"&" + 
                @"SysRowVersion=" + SysRowVersion.ToString() + @"&" + 
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + @"&");
            return result;
        }
        
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@":", "").Replace(@"&", "");
        }

        [ForeignKey("LeaveScheduleFK")]
        [InverseProperty("LeaveScheduleAttachmentLeaveScheduleFKs")]
        public virtual LeaveSchedule LeaveScheduleLeaveScheduleFK
        {
            get
            {                
                if (LeaveScheduleFK >= 1)
                {
                    if (_LeaveScheduleLeaveScheduleFK == null)
                        _LeaveScheduleLeaveScheduleFK = DTO.LeaveSchedule_X("SELECT * FROM tbLeaveSchedule WHERE EntryID=" + LeaveScheduleFK.ToString()).FirstOrDefault();
                    return _LeaveScheduleLeaveScheduleFK;
                }
                return null;
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("LeaveScheduleAttachmentAttachmentTypes")]
        public virtual LeaveScheduleAttachmentType LeaveScheduleAttachmentTypeAttachmentType
        {
            get
            {                
                if (AttachmentType.HasValue)
                {
                    if (_LeaveScheduleAttachmentTypeAttachmentType == null)
                        _LeaveScheduleAttachmentTypeAttachmentType = DTO.LeaveScheduleAttachmentType_X("SELECT * FROM tbLeaveScheduleAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
                    return _LeaveScheduleAttachmentTypeAttachmentType;
                }
                return null;
            }
        }

        private LeaveSchedule _LeaveScheduleLeaveScheduleFK = null; 
        private LeaveScheduleAttachmentType _LeaveScheduleAttachmentTypeAttachmentType = null;
        public string Base64Data { get; set; }

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in LeaveScheduleAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + " 'LeaveScheduleAttachment', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " 'LeaveScheduleAttachment', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowType='first',@RowKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " 'LeaveScheduleAttachment', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowType='last',@RowKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " 'LeaveScheduleAttachment', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowType='previous',@RowKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " 'LeaveScheduleAttachment', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowType='next',@RowKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LeaveScheduleAttachment_Search
    {
        public LeaveScheduleAttachment_Search()
        {
        }

        private string _SysDataSP = $"sysDataUI"; 

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } //EntryID


        [Display(Name = "LeaveScheduleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaveScheduleFK_1 { get; set; } //LeaveScheduleFK

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; } //Filename (length: 250)

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; } //FileSize

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; } //MimeType (length: 150)

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; } //Notes (length: 150)

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; } //AttachmentType


		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; } //EntryID

		[Display(Name = "LeaveScheduleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LeaveScheduleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? LeaveScheduleFK_2 { get; set; } //LeaveScheduleFK

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; } //Filename (length: 250)

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; } //FileSize

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; } //MimeType (length: 150)

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; } //Notes (length: 150)

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; } //AttachmentType

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            string result = @"EXEC " + SysDataSP + " 'LeaveScheduleAttachment', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
 (!EntryID_1.HasValue ? "" : @" ,@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
 (!EntryID_2.HasValue ? "" : @" ,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
 (!LeaveScheduleFK_1.HasValue ? "" : @",@LeaveScheduleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleFK_1.ToString(), true)) +
 (!LeaveScheduleFK_2.HasValue ? "" : @",@LeaveScheduleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleFK_2.ToString(), true)) +
 (Filename_1 == null ? "" : @",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +
 (!FileSize_1.HasValue ? "" : @",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
 (!FileSize_2.HasValue ? "" : @",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
 (MimeType_1 == null ? "" : @",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +
 (Notes_1 == null ? "" : @",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
 (!AttachmentType_1.HasValue ? "" : @",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
 (!AttachmentType_2.HasValue ? "" : @",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
;
            return result;
        }
    }
}
#pragma warning restore 1591
