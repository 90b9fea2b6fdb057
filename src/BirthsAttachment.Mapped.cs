using System.Linq;
using System;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class is used to set the attributes of the record
    /// </summary>
    [Table("tbBirthsAttachment", Schema = "dbo")]
    public partial class BirthsAttachment
    {
        private Births baBirthsBirthsFK;
        private BirthsAttachmentType baBirthsAttachmentTypeAttachmentType;

        /// <summary>
        /// This class is used to create a BirthsAttachment object
        /// </summary> 
        public BirthsAttachment()
        {
        }


        private static string SysDataSPValue = "web01Birth_001";
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Births")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BirthsBirthsFK")]
        public int BirthsFK { get; set; }

        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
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

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #if REPEAT // built in BirthsAttachment.cs
        public string _ModelName { get { return "BirthsAttachment"; } }
        public string _TableName { get { return "tbBirthsAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.vwBirthsAttachment"; } } 
        #endif

        /// <summary>
        /// This method contains all the details of the selected row. 
        /// </summary>
        public override String ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "\t").Replace("&", "\n").Replace("~/", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "\t").Replace("&", "\n").Replace("EntryID", "Id").Replace("\"\"", "null").Replace("\\\"", "\"");
        }

        /// <summary>
        /// This method contains the columns of the the selected row.
        /// </summary>
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return 
          "~/?" + (this.EntryID < 1 ? "EntryID=&" : "EntryID=" + this.EntryID.ToString() + "&") + 
          (this.BirthsFK < 1 ? "" : withParents ? "BirthsFK=" + this.BirthsBirthsFK.ToStringUrlParameters(withParents) + "&" : "BirthsFK=" + this.BirthsFK.ToString() + "&") +
          (string.IsNullOrEmpty(this.Filename) ? "Filename=&" : "Filename=" + this.Filename + "&") +
          (!this.FileSize.HasValue ? "FileSize=&" : "FileSize=" + this.FileSize.ToString() + "&") +
          (string.IsNullOrEmpty(this.MimeType) ? "MimeType=&" : "MimeType=" + this.MimeType + "&") +
          (string.IsNullOrEmpty(this.Notes) ? "Notes=&" : "Notes=" + this.Notes + "&") +
          (!this.AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + this.BirthsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + this.AttachmentType.ToString() + "&") +
          (!this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
          (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
          (!this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
          (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
          "IsDeleted=" + this.IsDeleted.ToString() + "&" + 
          "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
          (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&") +
          ""; 
        } 
        public String ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("~/", "").Replace("&", "").Replace("?", "");
        }

		/// <summary>
        /// Returns null when no parent is set, otherwise loads and caches the referenced parent record
        /// </summary>
        #if REPEAT // built in BirthsAttachment.cs
        [ForeignKey("BirthsFK")]
        [InverseProperty("BirthsAttachmentBirthsFKs")]
        public virtual Births BirthsBirthsFK
        {
            get
            {
                if (BirthsFK < 1)
                    return null;
                return baBirthsBirthsFK ?? (baBirthsBirthsFK = DTO.Births_X("SELECT * FROM tbBirths WHERE EntryID=" + BirthsFK.ToString()).FirstOrDefault());

            }
        }
        #endif

        /// <summary>
        /// Returns null when no attachment type is set, otherwise loads and caches the referenced attachment type
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("BirthsAttachmentAttachmentTypes")]
        public virtual BirthsAttachmentType BirthsAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue)
                    return null;
                return baBirthsAttachmentTypeAttachmentType ?? (baBirthsAttachmentTypeAttachmentType = DTO.BirthsAttachmentType_X("SELECT * FROM tbBirthsAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());

            }
        }

		public static String SysDataSP { private get { return SysDataSPValue; } set { SysDataSPValue = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [dbo]." + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [dbo]." + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   ", @Search = " + Utils.valNull(search) + ", @FirstEntityEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [dbo]." + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   ", @Search = " + Utils.valNull(search) + ", @LastEntityEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [dbo]." + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   ", @Search = " + Utils.valNull(search) + ", @PreviousEntityEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [dbo]." + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   ", @Search = " + Utils.valNull(search) + ", @NextEntityEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }
    }
 






    /// <summary>
    /// This class is used to search the BirthsAttachment object
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BirthsAttachment_Search
    {
        private string SysDataSPValue = "web01Birth_001";
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BirthsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BirthsFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }

	    [Display(Name = "BirthsFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BirthsFK_1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BirthsFK_2 { get; set; }

	    [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

	    [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1")]
        public int? FileSize_2 { get; set; }

	    [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

	    [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

	    [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1")]
        public int? AttachmentType_2 { get; set; }

		public String SysDataSP { private get { return SysDataSPValue; } set { SysDataSPValue = value; } }

        /// <summary>
        /// This method is used to set the search parameters
        /// </summary>
        public string Search()
        {
			return "EXEC [dbo]." + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
		           (!EntryID_1.HasValue ? "" :  ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true)) +  
		           (!EntryID_2.HasValue ? "" :  ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true)) +  
		           (!BirthsFK_1.HasValue ? "" :  ", @BirthsFK_1 = " + Utils.valNull(BirthsFK_1.ToString(),true)) +  
		           (!BirthsFK_2.HasValue ? "" :  ", @BirthsFK_2 = " + Utils.valNull(BirthsFK_2.ToString(),true)) +  
				   (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1,false)) +
		           (!FileSize_1.HasValue ? "" :  ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(),true)) +  
		           (!FileSize_2.HasValue ? "" :  ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(),true)) +  
				   (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1,false)) +
				   (Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1,false)) +
		           (!AttachmentType_1.HasValue ? "" :  ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(),true)) +  
		           (!AttachmentType_2.HasValue ? "" :  ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(),true)) +  
					"";
        }
    }
}
