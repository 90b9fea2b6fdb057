using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
     [Table("tbStaffReportIssuesAttachment", Schema="dbo")]
     public partial class StaffReportIssuesAttachment
     { 
        public StaffReportIssuesAttachment()
        {
        }
		
        public string _ModelName { get { return "StaffReportIssuesAttachment"; } }
        public string _TableName { get { return "tbStaffReportIssuesAttachment"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [StaffReportIssuesFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbStaffReportIssuesAttachment]"; } }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
		[DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
		public Int32 EntryID {get; set;}

        [ForeignKey("StaffReportIssuesStaffReportIssuesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Staff Report Issues")]
        [Required]
		public Int32 StaffReportIssuesFK {get; set;}

        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
		public String Filename {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
		public Int32? FileSize {get; set;}

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
		public String MimeType {get; set;}

        [Display(Name = "Notes")]
        [MaxLength(50)]
		public String Notes {get; set;}

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType {get; set;}

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy {get; set;}

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn {get; set;}

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy {get; set;}

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn {get; set;}

        [Required]
        [Display(Name = "Deleted?")]
		public Boolean IsDeleted {get; set;}

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
		public Int64 SysRowVersion {get; set;}

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
		public String SysRef {get; set;}

        public string Base64Data { get; set; }
     
        #if REPEAT // built in StaffReportIssuesAttachment.cs
        [ForeignKey("StaffReportIssuesFK")]
        [InverseProperty("StaffReportIssuesAttachmentStaffReportIssuesFKs")]
        public virtual StaffReportIssues StaffReportIssuesStaffReportIssuesFK { get { return this.StaffReportIssuesFK < 1 ? null : _StaffReportIssuesStaffReportIssuesFK ?? (_StaffReportIssuesStaffReportIssuesFK = DTO.StaffReportIssues_X("SELECT * FROM tbStaffReportIssues WHERE EntryID = " + this.StaffReportIssuesFK.ToString()).FirstOrDefault()); } }
        #endif
        private StaffReportIssues _StaffReportIssuesStaffReportIssuesFK { get; set; }
        #if REPEAT // built in StaffReportIssuesAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("StaffReportIssuesAttachmentAttachmentTypes")]
        public virtual StaffReportIssuesAttachmentType StaffReportIssuesAttachmentTypeAttachmentType { get { return !this.AttachmentType.HasValue ? null : _StaffReportIssuesAttachmentTypeAttachmentType ?? (_StaffReportIssuesAttachmentTypeAttachmentType = DTO.StaffReportIssuesAttachmentType_X("SELECT * FROM tbStaffReportIssuesAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault()); } }
        #endif
        private StaffReportIssuesAttachmentType _StaffReportIssuesAttachmentTypeAttachmentType { get; set; }
       static string _SysDataSP = "spw_StaffReportIssuesAttachment_Action";
       #if REPEAT // built in StaffReportIssuesAttachment.cs
       static public string SysDataSP
       {
           private get { return _SysDataSP; }
           set { _SysDataSP = value; }
       }
       #endif
       static public string ALL(String search = "", int pageNo = 1, int pageSize = 25)
       {
           return "EXEC " + SysDataSP + " @Action = 'ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + @", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
       }
       static public string RowFirst(int id, String search = "")
       {
        return "EXEC " + SysDataSP + " @Action = 'RowFirst', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + ", @PageNo = 0, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
       }
       static public string RowLast(int id, String search = "")
       {
        return "EXEC " + SysDataSP + " @Action = 'RowLast', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + ", @PageNo = 0, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
       }
       static public string RowPrevious(int id, String search = "")
       {
        return "EXEC " + SysDataSP + " @Action = 'RowPrevious', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + ", @PageNo = 0, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
       }
       static public string RowNext(int id, String search = "")
       {
        return "EXEC " + SysDataSP + " @Action = 'RowNext', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + ", @PageNo = 0, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
       }
       public override string ToString()
       {
           return this.ToStringUrlParameters().Replace("=", ": ").Replace("&", ", ");
       }
       public string ToStringJson(bool withParents = true)
       {
           return "{" + JsonPair("EntryID", EntryID < 1 ? "" : EntryID.ToString())
                + (StaffReportIssuesFK < 1 ? "" : "," + JsonPair("StaffReportIssuesFK", !withParents ? StaffReportIssuesFK.ToString() : StaffReportIssuesStaffReportIssuesFK.ToStringUrlParameters(withParents)))
                + "," + JsonPair("Filename", Filename)
                + "," + JsonPair("FileSize", FileSize == null ? "" : FileSize.ToString())
                + "," + JsonPair("MimeType", MimeType)
                + "," + JsonPair("Notes", Notes)
                + (AttachmentType == null ? "" : "," + JsonPair("AttachmentType", !withParents ? AttachmentType.ToString() : StaffReportIssuesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)))
                + "," + JsonPair("CreatedBy", CreatedBy == null ? "" : CreatedBy.ToString())
                + "," + JsonPair("CreatedOn", CreatedOn == null ? "" : CreatedOn.ToString())
                + "," + JsonPair("UpdatedBy", UpdatedBy == null ? "" : UpdatedBy.ToString())
                + "," + JsonPair("UpdatedOn", UpdatedOn == null ? "" : UpdatedOn.ToString())
                + "," + JsonPair("IsDeleted", IsDeleted.ToString())
                + "," + JsonPair("SysRowVersion", SysRowVersion.ToString())
                + "," + JsonPair("SysRef", SysRef)
                + "}";
       }
       private static string JsonPair(string name, string value)
       {
           return "\"" + name + "\":" + HttpUtility.JavaScriptStringEncode(value ?? "", true);
       }
       #if REPEAT // built in StaffReportIssuesAttachment.cs
       public string ToStringUrlParameters(bool withParents = false)
       {
           return "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "") 
                + (StaffReportIssuesFK < 1 ? "" : !withParents ? "&StaffReportIssuesFK=" + StaffReportIssuesFK.ToString() + "" : "&StaffReportIssuesFK=" + StaffReportIssuesStaffReportIssuesFK.ToStringUrlParameters(withParents) + "") 
                + "&Filename=" + (String.IsNullOrEmpty(Filename) ? null : Filename + "") 
                + "&FileSize=" + (FileSize == null ? null : FileSize.ToString() + "") 
                + "&MimeType=" + (String.IsNullOrEmpty(MimeType) ? null : MimeType + "") 
                + "&Notes=" + (String.IsNullOrEmpty(Notes) ? "" : Notes + "") 
                + (AttachmentType == null ? "" : !withParents ? "&AttachmentType=" + AttachmentType.ToString() + "" : "&AttachmentType=" + StaffReportIssuesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "") 
                + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "") 
                + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "") 
                + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "") 
                + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "") 
                + "&IsDeleted=" + IsDeleted.ToString() 
                + "&SysRowVersion=" + SysRowVersion.ToString() 
                + "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef + "") 
                + "&";
       }
       #endif
       public string ToStringUrl()
       {
           return this.ToStringUrlParameters().Replace("&EntryID=","").Replace("&","");
       }

     }
     public partial class StaffReportIssuesAttachment_Search
     {
        #if REPEAT // built in StaffReportIssuesAttachment.cs
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        private String _SysDataSP = "spw_StaffReportIssuesAttachment_Action";
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
		public Int32? EntryID_1 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StaffReportIssuesFK")]
		public Int32? StaffReportIssuesFK_1 {get; set;}
        [MaxLength(250)]
        [Display(Name = "Filename")]
		public String Filename_1 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
		public Int32? FileSize_1 {get; set;}
        [Display(Name = "MimeType")]
        [MaxLength(150)]
		public String MimeType_1 {get; set;}
        [MaxLength(50)]
        [Display(Name = "Notes")]
		public String Notes_1 {get; set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
		public Int32? AttachmentType_1 {get; set;}
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? EntryID_2 {get; set;}
        [Display(Name = "StaffReportIssuesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffReportIssuesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? StaffReportIssuesFK_2 {get; set;}
        [Display(Name = "Filename")]
        [MaxLength(250)]
		public String Filename_2 {get; set;}
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? FileSize_2 {get; set;}
        [Display(Name = "MimeType")]
        [MaxLength(150)]
		public String MimeType_2 {get; set;}
        [Display(Name = "Notes")]
        [MaxLength(50)]
		public String Notes_2 {get; set;}
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? AttachmentType_2 {get; set;}
        public String Search()
        {
            return "EXEC " + this.SysDataSP + " @Action = 'ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                   + "" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
                   + "" + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 
                   + "" + (!StaffReportIssuesFK_1.HasValue ? "" : ", @StaffReportIssuesFK_1=" + Utils.valNull(StaffReportIssuesFK_1.ToString(), true)) 
                   + "" + (!StaffReportIssuesFK_2.HasValue ? "" : ", @StaffReportIssuesFK_2=" + Utils.valNull(StaffReportIssuesFK_2.ToString(), true)) 
                   + "" + (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1.ToString(), false)) 
                   + "" + (!FileSize_1.HasValue ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) 
                   + "" + (!FileSize_2.HasValue ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) 
                   + "" + (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1.ToString(), false)) 
                   + "" + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1.ToString(), false)) 
                   + "" + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) 
                   + "" + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) ;
        }
     }
}
