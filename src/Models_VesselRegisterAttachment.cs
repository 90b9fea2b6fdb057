using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{   
    /// <summary>
    /// database attachement to Vessel Register UI page
    /// </summary>
    [Table("tbVesselRegisterAttachment", Schema = "dbo")]
    public partial class VesselRegisterAttachment
    {
        private VesselRegister _VesselRegisterVesselRegisterFK;
        private VesselRegisterAttachmentType _VesselRegisterAttachmentTypeAttachmentType;

        #if REPEAT // built in VesselRegisterAttachment.cs
        public VesselRegisterAttachment() {
        }
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VesselRegisterVesselRegisterFK")]
        [Required]
        [Display(Name = "Vessel Register")]
        public int VesselRegisterFK { get; set; }

        [MaxLength(250), DataType(DataType.MultilineText)]
        [Required]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        public string FullName { get; set; }

        public string _ModelName { get { return "VesselRegisterAttachment"; } }

        public string _TableName { 
            get { return "tbVesselRegisterAttachment"; } 
        }
        public string _SelectSQL {
            get { return "SELECT * FROM dbo.tbVesselRegisterAttachment"; } 
        }

        #if REPEAT // built in VesselRegisterAttachment.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&nbsp;", " ").Replace("&quot;", "");
        }
        #endif

        #if REPEAT // built in VesselRegisterAttachment.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&nbsp;", " ").Replace("&", "//*~;and~;*//").Replace("+", "%2B").Replace("%", "%25");
        }
        #endif

        #if REPEAT // built in VesselRegisterAttachment.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "?"+ "&amp;nbsp;"
                        + "&amp;EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&amp;nbsp;"
                        + (this.VesselRegisterFK < 1 ? "" : withParents ? "&amp;VesselRegisterFK=" + this.VesselRegisterVesselRegisterFK.ToStringUrlParameters(withParents) + "&amp;nbsp;" + "&amp;nbsp;" : "&amp;VesselRegisterFK=" + this.VesselRegisterFK.ToString() + "&amp;nbsp;")
                        + "&amp;Filename=" + (String.IsNullOrEmpty(this.Filename) ? "" : this.Filename) + "&amp;nbsp;"
                        + "&amp;FileSize=" + (!this.FileSize.HasValue ? "" : this.FileSize.ToString()) + "&amp;nbsp;"
                        + "&amp;MimeType=" + (String.IsNullOrEmpty(this.MimeType) ? "" : this.MimeType) + "&amp;nbsp;"
                        + "&amp;Notes=" + (String.IsNullOrEmpty(this.Notes) ? "" : this.Notes) + "&amp;nbsp;"
                        + (!this.AttachmentType.HasValue ? "" : withParents ? "&amp;AttachmentType=" + this.VesselRegisterAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;nbsp;" + "&amp;nbsp;" : "&amp;AttachmentType=" + this.AttachmentType.ToString() + "&amp;nbsp;")
                        + "&amp;CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + "&amp;nbsp;"
                        + "&amp;CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + "&amp;nbsp;"
                        + "&amp;UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + "&amp;nbsp;"
                        + "&amp;UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + "&amp;nbsp;"
                        + "&amp;IsDeleted=" + this.IsDeleted.ToString() + "&amp;nbsp;"
                        + "&amp;SysRowVersion=" + this.SysRowVersion.ToString() + "&amp;nbsp;"
                        + "&amp;SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef) + "&amp;nbsp;"
                        + "&amp;nbsp;";
        }
        #endif

        /// <summary>
        /// Use when using a list of this entity as parameter to stored procedures.
        /// </summary>
        /// <returns>String of all the properties of this entity.</returns>
        #if REPEAT // built in VesselRegisterAttachment.cs
        public string ToStringUrl () {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&amp;nbsp;", "").Replace("&amp;nbsp;", "");
        }
        #endif

        [ForeignKey("VesselRegisterFK")]
        [InverseProperty("VesselRegisterAttachmentVesselRegisterFKs")]
        public virtual VesselRegister VesselRegisterVesselRegisterFK {
            get {
                return VesselRegisterFK < 1 ? null : _VesselRegisterVesselRegisterFK ?? (_VesselRegisterVesselRegisterFK = DTO.VesselRegister_X("SELECT * FROM tbVesselRegister WHERE EntryID=" + this.VesselRegisterFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("VesselRegisterAttachmentAttachmentTypes")]
        public virtual VesselRegisterAttachmentType VesselRegisterAttachmentTypeAttachmentType {
            get {
                return !this.AttachmentType.HasValue ? null : _VesselRegisterAttachmentTypeAttachmentType ?? (_VesselRegisterAttachmentTypeAttachmentType = DTO.VesselRegisterAttachmentType_X("SELECT * FROM tbVesselRegisterAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// SysDataSP is used to change the database view/sp that pull the data for this model.
        /// </summary>
        #if REPEAT // built in VesselRegisterAttachment.cs
        public static string SysDataSP { private get; set; } = "dbo.pSysDataVesselRegisterAttachment";
        #endif

        #if REPEAT // built in VesselRegisterAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search = " + Utils.valNull(search) + ", @first = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search = " + Utils.valNull(search) + ", @last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search = " + Utils.valNull(search) + ", @previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @search = " + Utils.valNull(search) + ", @next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The rows of tbVesselRegisterAttachment that match where (without the word WHERE; empty: all rows), in the order of orderBy (empty: none).
        /// </summary>
        public System.Collections.Generic.ICollection<VesselRegisterAttachment> SelectWhere(string where, string orderBy)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.VesselRegisterAttachment(Utils.W("SELECT * FROM [dbo].[tbVesselRegisterAttachment]" + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where) + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy)));
        }
    }

    /// <summary>
    /// Search parameters of Vessel Register UI page
    /// </summary>
    public partial class VesselRegisterAttachment_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VesselRegisterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegisterFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VesselRegisterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselRegisterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VesselRegisterFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        #if REPEAT // built in VesselRegisterAttachment_Search.cs
        public string SysDataSP { private get; set; } = "dbo.pSysDataVesselRegisterAttachment";
        #endif

        #if REPEAT // built in VesselRegisterAttachment_Search.cs
        public string Search() {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                                + (!VesselRegisterFK_1.HasValue ? "" : ", @VesselRegisterFK_1 = " + Utils.valNull(VesselRegisterFK_1.ToString(), true))
                                + (!VesselRegisterFK_2.HasValue ? "" : ", @VesselRegisterFK_2 = " + Utils.valNull(VesselRegisterFK_2.ToString(), true))
                                + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))
                                + (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
                                + (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
                                + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))
                                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
                                + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
                                + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
                                ;
        }
        #endif
    }
}
