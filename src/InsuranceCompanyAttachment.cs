/*
 * Maps one row of tbInsuranceCompanyAttachment, a file record attached to an insurance company, to
 * an entity with validation and display attributes. It also builds the text forms of that row that
 * the application passes around. ToStringUrlParameters renders the fields that are set as
 * slash-separated name/value pairs, and ToString, ToStringJson and ToStringUrl each post-process
 * that one string. Two navigation properties fetch the parent company and the attachment type
 * through DTO with SELECT text on first read and cache them on the instance. The static methods
 * build call text for the stored procedure named in SysDataSP, each prefixed with the current
 * session's user and session ids.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /* 
	/// Module Name		InsuranceCompanyAttachment
    /// Description		A list of files to upload
    */
    [Table("tbInsuranceCompanyAttachment", Schema = "dbo")]
    public partial class InsuranceCompanyAttachment
    { 

        #region Public Properties
        /// <summary>
        /// Identity key assigned by the database; ToStringUrlParameters treats any value below 1 as
        /// unsaved and leaves it out.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int EntryID { set; get; }

        /// <summary>
        /// Required link to the owning company; the ForeignKey attribute names the navigation
        /// property, and a value below 1 makes that property return null without querying.
        /// </summary>
        [Display(Name = "Insurance Company")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("InsuranceCompanyInsuranceCompanyFK")]

        [Required]
        public int InsuranceCompanyFK { set; get; }

        /// <summary>
        /// Up to 250 characters and shown as multiline text; a null or empty value is left out of
        /// the URL string.
        /// </summary>
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]

        [Required]
        public string Filename { set; get; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? FileSize { set; get; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]

        public string MimeType { set; get; }

        [Display(Name = "Notes")]
        [MaxLength(150)]

        public string Notes { set; get; }

        /// <summary>
        /// Optional link to the attachment type; when it is null,
        /// InsuranceCompanyAttachmentTypeAttachmentType returns null without a lookup.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? AttachmentType { set; get; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CreatedBy { set; get; }

        /// <summary>
        /// Shown and edited as dd-MMM-yyyy; the URL string writes the same pattern with invariant
        /// culture, so month abbreviations do not change with the server's culture.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CreatedOn { set; get; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? UpdatedBy { set; get; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? UpdatedOn { set; get; }

        /// <summary>
        /// Always written to the URL string, even when false, as IsDeleted/False/.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { set; get; }

        /// <summary>
        /// Hidden in forms; like IsDeleted, it is always written to the URL string, so a zero value
        /// still appears.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { set; get; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]

        public string SysRef { set; get; }

        /// <summary>
        /// Not included in any of the URL string forms.
        /// </summary>
        public string Base64Data { set; get; }


        #endregion

        #region Public Property Settings

        /// <summary>
        /// Constant names of this model, its table and its select procedure, returned as plain
        /// strings.
        /// </summary>
        public string _ModelName
        {
            get { return "InsuranceCompanyAttachment"; }
        }

        public string _TableName
        {
            get { return "tbInsuranceCompanyAttachment"; }
        }

        public string _SelectSQL
        {
            get { return "sp_tbInsuranceCompanyAttachment_SEL"; }
        }

        #endregion

        #region URL Parameters 
        /// <summary>
        /// ToString 
        /// Changes a few characters in the Url String for passing as a parameter rather than url arguments
        /// </summary>
        public override string ToString()
        {
            // Uses the form without parents; slashes become underscores, backslashes become
            // hyphens and ampersands are dropped. Example: EntryID 5, InsuranceCompanyFK 3 and
            // Filename a.pdf give
            // _EntryID_5_InsuranceCompanyFK_3_Filename_a.pdf_IsDeleted_False_SysRowVersion_0_.
            return ToStringUrlParameters().Replace("/", "_").Replace("\\", "-").Replace("&", "");
        }


        /// <summary>
        /// ToStringJson
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default, so a call reads the lazy properties and may query for
            // the company and the attachment type. Single quotes become °, newlines become ¬ and
            // carriage returns are dropped, which keeps the result on one line with no single
            // quotes.
            return ToStringUrlParameters(withParents).Replace("/", "_").Replace("\\", "-").Replace("'", "°").Replace("\n", "¬").Replace("\r", "");
        }


        /// <summary>
        /// ToStringUrl
        /// Url String
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A field adds name/value/ only when it is set: ids below 1, null numbers and dates,
            // and null or empty strings are skipped, while IsDeleted and SysRowVersion always
            // appear. With withParents true, each foreign key is replaced by the parent's own
            // parameter string under the navigation property name. Example with withParents false:
            // /EntryID/5/InsuranceCompanyFK/3/IsDeleted/False/SysRowVersion/0/. Values are not
            // escaped, so a slash inside Filename or Notes reads as one more separator.
            return
                "/" +
                "" + (EntryID < 1 ? "" : "EntryID/" + this.EntryID + "/") + "" +
                "" + (InsuranceCompanyFK < 1 ? "" : withParents ? "InsuranceCompanyInsuranceCompanyFK/" + InsuranceCompanyInsuranceCompanyFK.ToStringUrlParameters(withParents) + "/" : "InsuranceCompanyFK/" + this.InsuranceCompanyFK + "/") + "" +
                "" + (String.IsNullOrEmpty(Filename) ? "" : "Filename/" + Filename + "/") + "" +
                "" + (FileSize == null ? "" : "FileSize/" + FileSize + "/") + "" +
                "" + (String.IsNullOrEmpty(MimeType) ? "" : "MimeType/" + MimeType + "/") + "" +
                "" + (String.IsNullOrEmpty(Notes) ? "" : "Notes/" + Notes + "/") + "" +
                "" + (AttachmentType == null ? "" : withParents ? "InsuranceCompanyAttachmentTypeAttachmentType/" + InsuranceCompanyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "/" : "AttachmentType/" + AttachmentType + "/") + "" +
                "" + (CreatedBy == null ? "" : "CreatedBy/" + CreatedBy + "/") + "" +
                "" + (CreatedOn == null ? "" : "CreatedOn/" + CreatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "/") + "" +
                "" + (UpdatedBy == null ? "" : "UpdatedBy/" + UpdatedBy + "/") + "" +
                "" + (UpdatedOn == null ? "" : "UpdatedOn/" + UpdatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "/") + "" +
                "" + "IsDeleted/" + IsDeleted + "/" +
                "" + "SysRowVersion/" + SysRowVersion + "/" +
                "" + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef/" + SysRef + "/") + "" +
                "";
        }


        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            // Removes every slash and ampersand, so names and values run together: the example
            // above becomes EntryID5InsuranceCompanyFK3IsDeletedFalseSysRowVersion0.
            return ToStringUrlParameters().Replace("/", "").Replace("&", "").Replace("/", "");
        }

        #endregion

        #region Reference Loader
        /// <summary>
        /// Loaded on first read: when InsuranceCompanyFK is at least 1, the company is fetched by
        /// EntryID through DTO and kept in the private field. Later reads reuse that object even if
        /// InsuranceCompanyFK changes. When nothing matches, FirstOrDefault yields null, the field
        /// stays null and the next read queries again.
        /// </summary>
        [InverseProperty("InsuranceCompanyAttachmentInsuranceCompanyFKs")]
        [ForeignKey("InsuranceCompanyFK")]
        public virtual InsuranceCompany InsuranceCompanyInsuranceCompanyFK
        {
            get
            {
                return InsuranceCompanyFK >= 1 ? _InsuranceCompanyInsuranceCompanyFK ?? (_InsuranceCompanyInsuranceCompanyFK = DTO.InsuranceCompany_X("SELECT * FROM tbInsuranceCompany WHERE EntryID = " + InsuranceCompanyFK).FirstOrDefault()) : null;
            }
        }
        private InsuranceCompany _InsuranceCompanyInsuranceCompanyFK;

        /// <summary>
        /// Follows the same pattern but keys on the nullable AttachmentType: null returns null
        /// without a query, and any other value, zero included, is looked up and cached once found.
        /// </summary>
        [InverseProperty("InsuranceCompanyAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual InsuranceCompanyAttachmentType InsuranceCompanyAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType != null ? _InsuranceCompanyAttachmentTypeAttachmentType ?? (_InsuranceCompanyAttachmentTypeAttachmentType = DTO.InsuranceCompanyAttachmentType_X("SELECT * FROM tbInsuranceCompanyAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault()) : null;
            }
        }
        private InsuranceCompanyAttachmentType _InsuranceCompanyAttachmentTypeAttachmentType;

        #endregion


        //========================================================== Parameters
        /// <summary>
        /// Parameters to Search
        ///	Parameters to Excecute Stored Procedure
        /// </summary>

        static string _SysDataSP = "spDDT_InsuranceCompanyAttachment";
        /// <summary>
        /// Static, so a value set here changes the procedure name for every caller of ALL and the
        /// Row methods in the process; the private getter allows reads only inside this class.
        /// </summary>
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }


        // ========================================== Built in methods ==============
        /// <summary>
        /// Retrieve all
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds call text, not a result set. Example with an empty search, page 2 and size
            // 25: spDDT_InsuranceCompanyAttachment @UserEntryID='<user id>', @WinLogon='<session
            // id>', @Search=<Utils.valNull output>, @pageNo=2, @PageSize=25. The numbers are
            // formatted with invariant culture so the text does not vary with the server's
            // culture.
            return SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @WinLogon='" + Utils.GetSessionValue(Sessions.SessionID) + 
                "', @Search=" + Utils.valNull(search) + 
                ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                "";
        }
        /// <summary>
        /// Retrieves the First row
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL, then adds the current row id and a fixed @Condition
            // word. The four Row methods differ only in that word, and the procedure decides which
            // row it returns.
            return SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @WinLogon='" + Utils.GetSessionValue(Sessions.SessionID) + 
                "', @Search=" + Utils.valNull(search) + 
                ", @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @Condition='First'" + 
                "";
        }
        /// <summary>
        /// Retrieves the Last row
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @WinLogon='" + Utils.GetSessionValue(Sessions.SessionID) + 
                "', @Search=" + Utils.valNull(search) + 
                ", @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @Condition='Last'" + 
                "";
        }
        /// <summary>
        /// Retrieves the Previous row
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @WinLogon='" + Utils.GetSessionValue(Sessions.SessionID) + 
                "', @Search=" + Utils.valNull(search) + 
                ", @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @Condition='Previous'" + 
                "";
        }
        /// <summary>
        /// Retrieves the Next row
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @WinLogon='" + Utils.GetSessionValue(Sessions.SessionID) + 
                "', @Search=" + Utils.valNull(search) + 
                ", @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @Condition='Next'" + 
                "";
        }
        /// <summary>
        /// Extra members that none of the URL string forms write; GET_BY_ID is static, so all
        /// instances share it.
        /// </summary>
        public string Description { get; set; }
        public static int GET_BY_ID { get; set; }
        public int Id { get; set; }
        public string AttachmentData { get; set; }
    }
}
