/*
 * Maps one row of the admission application table through data annotations for the ORM and MVC
 * display, and adds its own data access around it. Parent records are fetched lazily by foreign
 * key through DTO helpers and cached per instance. Child collections are queried afresh on each
 * call. Static methods build EXEC command strings for the SysData stored procedure from values
 * read from the session. ToStringUrlParameters serialises the fields into one string full of
 * markers, which ToString, ToStringJson and ToStringUrl then rewrite with different chains of
 * replacements.
 */
namespace ErpWeb.Services.Models
{
    #region Using

    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    #endregion

    [Table("tbAdmissionApplication", Schema = "dbo")]

    public class AdmissionApplication
    {

        #region Properties

        /// <summary>
        /// The database sets this identity value. The string builders treat any value below 1 as an
        /// unsaved row and leave out the id segment.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID
        {
            get;
            set;
        }

        /// <summary>
        /// The ForeignKey attribute names the navigation property below. As with the other required
        /// keys, a value below 1 counts as no parent, so the navigation getter returns null and the
        /// string builders skip the field.
        /// </summary>
        [ForeignKey("SchoolClassSchoolClassFK")]
        [Display(Name = "School Class")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int SchoolClassFK
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Applicant")]
        public int ApplicantFK
        {
            get;
            set;
        }

        [Display(Name = "Academic Period")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int AcademicPeriodFK
        {
            get;
            set;
        }

        /// <summary>
        /// This field is required and non-nullable, so ToStringUrlParameters always writes it.
        /// There it is formatted with the current culture, not with the dd-MMM-yyyy display format.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Application Date")]
        [Required]
        [DataType(DataType.Date)]
        public DateTime ApplicationDate
        {
            get;
            set;
        }

        /// <summary>
        /// This key is optional, and null (not a value below 1) is the no-parent case for it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Billing Service Item")]
        public int? BillingServiceItemFK
        {
            get;
            set;
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get;
            set;
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get;
            set;
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// It is rendered as a hidden form field, and its value is written unchanged into the
        /// serialised strings.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get;
            set;
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get;
            set;
        }

        /// <summary>
        /// These are fixed name strings; _SelectSQL returns every row with no filter.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "AdmissionApplication";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbAdmissionApplication";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "Select * From [dbo].[tbAdmissionApplication]";
            }
        }

        #endregion

        #region ToString

        /// <summary>
        /// Takes the serialisation without parents, swaps the [0] marker for this, then removes
        /// every question mark. Example: EntryID 5 and SchoolClassFK 3 give text that starts
        /// this[5SchoolClassFK=3 and ends [5]. With EntryID 0, both the leading and the trailing
        /// [0] become this.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("[0]", "this").Replace("[AlphaNumbOnly]", "[0]").Replace("?", "");
        }

        /// <summary>
        /// Includes parents by default, so it loads each referenced parent and nests that parent's
        /// own serialisation. It then turns $. into _ and -&gt; into .val(), which rewrites the
        /// date placeholders written for a null CreatedOn or UpdatedOn.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("[0]", "this").Replace("[AlphaNumbOnly]", "[0]").Replace("$.", "_").Replace("->", ".val()").Replace("?", "");
        }

        /// <summary>
        /// Joins the fields into one string framed by [0] at the start and [EntryID] at the end,
        /// with ? after each plain value and &amp; after a nested parent or a placeholder. Keys
        /// below 1 and a null BillingServiceItemFK are left out, while null audit fields and an
        /// empty SysRef write a $ placeholder instead. With withParents the nested call goes
        /// through the navigation getter, so it runs a query for each uncached parent and needs
        /// that row to exist, because FirstOrDefault yields null when nothing matches.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "[0]" + (this.EntryID < 1 ? "" : "[" + this.EntryID.ToString() + "?") + (this.SchoolClassFK < 1 ? "" : withParents ? "SchoolClassFK=" + this.SchoolClassSchoolClassFK.ToStringUrlParameters(withParents) + "&" : "SchoolClassFK=" + this.SchoolClassFK.ToString() + "?") + (this.ApplicantFK < 1 ? "" : withParents ? "ApplicantFK=" + this.NoncorporateApplicantFK.ToStringUrlParameters(withParents) + "&" : "ApplicantFK=" + this.ApplicantFK.ToString() + "?") + (this.AcademicPeriodFK < 1 ? "" : withParents ? "AcademicPeriodFK=" + this.AcademicPeriodAcademicPeriodFK.ToStringUrlParameters(withParents) + "&" : "AcademicPeriodFK=" + this.AcademicPeriodFK.ToString() + "?") + "ApplicationDate=" + this.ApplicationDate.ToString() + "?" + (this.BillingServiceItemFK == null ? "" : withParents ? "BillingServiceItemFK=" + this.BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + this.BillingServiceItemFK.ToString() + "?") + (this.CreatedBy == null ? "CreatedBy=$AlphaNumbOnly&" : "CreatedBy=" + this.CreatedBy.ToString() + "?") + (this.CreatedOn == null ? "CreatedOn=$dd-MMM-yyyy->val()&" : "CreatedOn=" + this.CreatedOn.ToString() + "?") + (this.UpdatedBy == null ? "UpdatedBy=$AlphaNumbOnly&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "?") + (this.UpdatedOn == null ? "UpdatedOn=$dd-MMM-yyyy->val()&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "?") + "IsDeleted=" + this.IsDeleted.ToString() + "?" + "SysRowVersion=" + this.SysRowVersion.ToString() + "?" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=$a-z A-Z 0-9_ &[]().,-@\\/" : "SysRef=" + this.SysRef + "?") + "[" + this.EntryID + "]";
        }

        /// <summary>
        /// Removes both frame markers and all question marks. Example: EntryID 5 gives a string
        /// starting [5SchoolClassFK=, because only the closing [5] matches the removed text and the
        /// opening [5? keeps its bracket.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("[0]", "").Replace("[" + this.EntryID + "]", "").Replace("?", "");
        }

        #endregion

        #region Collections

        /// <summary>
        /// Queries attachment rows whose AdmissionApplicationFK equals this EntryID, binding the id
        /// as a SQL parameter. A non-empty sqlFilter is appended word for word inside AND ( ), and
        /// null or empty adds nothing. Nothing is cached, so each call runs a new query.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentAdmissionApplicationFKs(string sqlFilter = "")
        {
            return DTO.AdmissionApplicationAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAdmissionApplicationAttachment] WHERE AdmissionApplicationFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Follows the same pattern as the attachments query, against the processing table.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplicationProcessing>> AdmissionApplicationProcessingAdmissionApplicationFKs(string sqlFilter = "")
        {
            return DTO.AdmissionApplicationProcessing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAdmissionApplicationProcessing] WHERE AdmissionApplicationFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Follows the same pattern again, for processing exception rows.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingExceptionAdmissionApplicationFKs(string sqlFilter = "")
        {
            return DTO.AdmissionApplicationProcessingException(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAdmissionApplicationProcessingException] WHERE AdmissionApplicationFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        #endregion

        #region Parents

        /// <summary>
        /// Holds the lazily loaded school class; once filled, it is kept for the life of the
        /// instance.
        /// </summary>
        private SchoolClass _SchoolClassSchoolClassFK;
        [ForeignKey("SchoolClassFK")]
        [InverseProperty("AdmissionApplicationSchoolClassFKs")]
        public virtual SchoolClass SchoolClassSchoolClassFK
        {
            // Returns null without a query when the key is below 1. Otherwise it loads the row by
            // EntryID on first access, with the integer key joined into the SQL text. A lookup
            // that finds no row leaves the cache null, so the query runs again on the next access.
            // Changing SchoolClassFK later does not clear a cache that is already filled.
            get
            {
                if (this.SchoolClassFK < 1)
                    return null;

                if (_SchoolClassSchoolClassFK == null)
                {
                    _SchoolClassSchoolClassFK = DTO.SchoolClass_X("SELECT * FROM tbSchoolClass WHERE EntryID=" + this.SchoolClassFK.ToString()).FirstOrDefault();
                }

                return _SchoolClassSchoolClassFK;
            }
        }

        private Noncorporate _NoncorporateApplicantFK;
        [ForeignKey("ApplicantFK")]
        [InverseProperty("AdmissionApplicationApplicantFKs")]
        public virtual Noncorporate NoncorporateApplicantFK
        {
            // Uses the same lazy load and caching as the school class getter, keyed on ApplicantFK
            // against tbNoncorporate.
            get
            {
                if (this.ApplicantFK < 1)
                    return null;

                if (_NoncorporateApplicantFK == null)
                {
                    _NoncorporateApplicantFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.ApplicantFK.ToString()).FirstOrDefault();
                }

                return _NoncorporateApplicantFK;
            }
        }

        private AcademicPeriod _AcademicPeriodAcademicPeriodFK;
        [ForeignKey("AcademicPeriodFK")]
        [InverseProperty("AdmissionApplicationAcademicPeriodFKs")]
        public virtual AcademicPeriod AcademicPeriodAcademicPeriodFK
        {
            // Uses the same lazy load and caching, keyed on AcademicPeriodFK against
            // tbAcademicPeriod.
            get
            {
                if (this.AcademicPeriodFK < 1)
                    return null;

                if (_AcademicPeriodAcademicPeriodFK == null)
                {
                    _AcademicPeriodAcademicPeriodFK = DTO.AcademicPeriod_X("SELECT * FROM tbAcademicPeriod WHERE EntryID=" + this.AcademicPeriodFK.ToString()).FirstOrDefault();
                }

                return _AcademicPeriodAcademicPeriodFK;
            }
        }

        private BillingServiceItem _BillingServiceItemBillingServiceItemFK;
        [ForeignKey("BillingServiceItemFK")]
        [InverseProperty("AdmissionApplicationBillingServiceItemFKs")]
        public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK
        {
            // Uses the same lazy load, but the guard is a null key rather than one below 1, so a
            // value of 0 or less still runs the lookup.
            get
            {
                if (this.BillingServiceItemFK == null)
                    return null;

                if (_BillingServiceItemBillingServiceItemFK == null)
                {
                    _BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID=" + this.BillingServiceItemFK.ToString()).FirstOrDefault();
                }

                return _BillingServiceItemBillingServiceItemFK;
            }
        }
        #endregion

        #region SP Report

        /// <summary>
        /// The procedure name is static, so setting SysDataSP changes it for every instance and for
        /// every command string built afterwards in the process. The getter is private, so only
        /// this class reads it.
        /// </summary>
        private static string _SysDataSP = "dbo.SysDataAdmissionApplication";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UsrID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull((search ?? "").Replace("'", "''")) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsrID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull((search ?? "").Replace("'", "''")) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces exactly the same command text as RowFirst for the same id and search;
        /// RowPrevious and RowNext do as well.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsrID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull((search ?? "").Replace("'", "''")) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsrID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull((search ?? "").Replace("'", "''")) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsrID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull((search ?? "").Replace("'", "''")) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
