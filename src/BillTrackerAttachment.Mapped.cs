namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.IO;
    using System.Globalization;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;

    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [Table("tbBillTrackerAttachment", Schema = "dbo")]
    public partial class BillTrackerAttachment
    {
        public BillTrackerAttachment()
        {

        }

        // This static string is the default storeprocedure called to get data
        // It is hardcoded to be the default for easy modification on run time incase
        // we want to use different one
        public static string SysDataSP { private get; set; } = "sp_tbBillTrackerAttachment_X";

        #region "Properties"

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BillTrackerBillTrackerFK")]
        [Display(Name = "Bill Tracker")]
        public int BillTrackerFK { get; set; }

        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion "Properties"

        #region "TableCellValues"
        public string Base64Data { get; set; }

        #endregion "TableCellValues"

        #region "External Data"

        #if REPEAT // built in BillTrackerAttachment.cs
        [ForeignKey("BillTrackerFK")]
        [InverseProperty("BillTrackerAttachmentBillTrackerFKs")]
        public virtual BillTracker BillTrackerBillTrackerFK
        {
            get
            {
                return this.BillTrackerFK >= 1 ? _BillTrackerBillTrackerFK ?? (_BillTrackerBillTrackerFK = DTO.BillTracker_X("BillTrackerPK|" + this.BillTrackerFK.ToString() + "").FirstOrDefault()) : null;
            }
        }
        #endif

        #if REPEAT // built in BillTrackerAttachment.cs
        [InverseProperty("BillTrackerAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual BillTrackerAttachmentType BillTrackerAttachmentTypeAttachmentType
        {
            get
            {
                return this.AttachmentType.HasValue ? _BillTrackerAttachmentTypeAttachmentType ?? (_BillTrackerAttachmentTypeAttachmentType = DTO.BillTrackerAttachmentType_X("EntryID|" + this.AttachmentType.ToString() + "").FirstOrDefault()) : null;
            }
        }
        #endif

        #endregion "External Data"

        #region "Model Stuff"
        // MODEL MEMBERS, DO NOT CHANGE MANUALLY OR THEY WILL BE LOST ON NEXT GENERATION

        private BillTracker _BillTrackerBillTrackerFK;

        private BillTrackerAttachmentType _BillTrackerAttachmentTypeAttachmentType;

        public String _ModelName
        {
            get { return "BillTrackerAttachment"; }
        }

        public string _TableName { get { return "tbBillTrackerAttachment"; } }

        #if REPEAT // built in BillTrackerAttachment.cs
        public string _SelectSQL
        {
            get { return "SELECT tbBillTrackerAttachment.EntryID,tbBillTrackerAttachment.BillTrackerFK,tbBillTrackerAttachment.Filename,tbBillTrackerAttachment.FileSize,tbBillTrackerAttachment.MimeType,tbBillTrackerAttachment.Notes,tbBillTrackerAttachment.AttachmentType,tbBillTrackerAttachment.CreatedBy,tbBillTrackerAttachment.CreatedOn,tbBillTrackerAttachment.UpdatedBy,tbBillTrackerAttachment.UpdatedOn,tbBillTrackerAttachment.IsDeleted,tbBillTrackerAttachment.SysRowVersion,tbBillTrackerAttachment.SysRef FROM tbBillTrackerAttachment"; }
        }
        #endif

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(Environment.NewLine, "<br />").Replace("\n", "<br />").Replace("^", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(Environment.NewLine, "<br />").Replace("\n", "<br />").Replace("\\", @"\\\").Replace("\"", "\\\"").Replace("^", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "" +
            (this.EntryID < 1 ? "" : "EntryID|" + this.EntryID.ToString() + "^") + "" +
            (this.BillTrackerFK >= 1 ? (!withParents ? "" + "BillTrackerFK|" + this.BillTrackerFK.ToString() + "^" : "" + "BillTrackerBillTrackerFK/" + this.BillTrackerBillTrackerFK.ToStringUrlParameters(withParents) + "/^") : "") + "" +
            (string.IsNullOrEmpty(this.Filename) ? "" : "Filename|" + this.Filename + "^") + "" +
            (!this.FileSize.HasValue ? "" : "FileSize|" + this.FileSize.ToString() + "^") + "" +
            (string.IsNullOrEmpty(this.MimeType) ? "" : "MimeType|" + this.MimeType + "^") + "" +
            (string.IsNullOrEmpty(this.Notes) ? "" : "Notes|" + this.Notes + "^") + "" +
            (!this.AttachmentType.HasValue ? "" : (withParents ? "" + "BillTrackerAttachmentTypeAttachmentType/" + this.BillTrackerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "/^" : "" + "AttachmentType|" + this.AttachmentType.ToString() + "^")) + "" +
            (!this.CreatedBy.HasValue ? "" : "CreatedBy|" + this.CreatedBy.ToString() + "^") + "" +
            (!this.CreatedOn.HasValue ? "" : "CreatedOn|" + this.CreatedOn.ToString() + "^") + "" +
            (!this.UpdatedBy.HasValue ? "" : "UpdatedBy|" + this.UpdatedBy.ToString() + "^") + "" +
            (!this.UpdatedOn.HasValue ? "" : "UpdatedOn|" + this.UpdatedOn.ToString() + "^") + "" +
            "IsDeleted|" + this.IsDeleted.ToString() + "^" + "" +
            "SysRowVersion|" + this.SysRowVersion.ToString() + "^" + "" +
            (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef|" + this.SysRef + "^") + "" +
            "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("EntryID|", "").Replace("^", "").Replace("^", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "")
            + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "")
            + "',@Search=" + Utils.valNull(search) + ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "")
            + "',@Search=" + Utils.valNull(search) + ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "")
            + "',@Search=" + Utils.valNull(search) + ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "")
            + "',@Search=" + Utils.valNull(search) + ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }


        #endregion "Model Stuff"
    }

    /// <summary>
    /// Search object, it will have the combination of Defaults properties for search and the all the rest of the parameters for easy sub searching
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillTrackerAttachment_Search
    {
        public BillTrackerAttachment_Search()
        {
        }

        private string SysDataSP_Search = "sp_tbBillTrackerAttachment_X";

        #region "Properties"

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "BillTrackerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> BillTrackerFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> AttachmentType_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "BillTrackerFK")]
        [GenericCompare(CompareToPropertyName = "BillTrackerFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> BillTrackerFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> AttachmentType_2 { get; set; }

        #endregion "Properties"

        public string SysDataSP
        {
            private get { return SysDataSP_Search; }
            set { SysDataSP_Search = value; }
        }

        /// <summary>
        /// It will create a string base on the search instance information
        /// </summary>
        public string Search() 
        { 
            return "EXECUTE " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + (this.EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
            + (this.EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
            + (this.BillTrackerFK_1.HasValue ? ",@BillTrackerFK_1=" + Utils.valNull(this.BillTrackerFK_1.ToString(), true) : "")
            + (this.BillTrackerFK_2.HasValue ? ",@BillTrackerFK_2=" + Utils.valNull(this.BillTrackerFK_2.ToString(), true) : "")
            + (this.Filename_1 != null ? ",@Filename_1=" + Utils.valNull(this.Filename_1, false) : "")
            + (this.FileSize_1.HasValue ? ",@FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(), true) : "")
            + (this.FileSize_2.HasValue ? ",@FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(), true) : "")
            + (this.MimeType_1 != null ? ",@MimeType_1=" + Utils.valNull(this.MimeType_1, false) : "")
            + (this.Notes_1 != null ? ",@Notes_1=" + Utils.valNull(this.Notes_1, false) : "")
            + (this.AttachmentType_1.HasValue ? ",@AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(), true) : "")
            + (this.AttachmentType_2.HasValue ? ",@AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(), true) : "");

        }

    }



}
