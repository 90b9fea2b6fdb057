/*
 * A database entity for table dbo.tbInsuranceCompanyRating: one rating value that a Noncorporate
 * record (RatedBy) gives an insurance company for a plan and a rating item, with validation and
 * display attributes for MVC forms. Each of the four integer foreign keys has a navigation
 * property that queries its parent row through DTO on first read and caches it in a private field.
 * ToStringUrlParameters builds a query-string-like text that ToString, ToStringJson and
 * ToStringUrl reshape by string replacement. The static methods only build EXEC text for the
 * stored procedure named by SysDataSP, passing the session's user and session ids, a filter, and
 * either paging or row-navigation arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbInsuranceCompanyRating", Schema = "dbo")]
    public partial class InsuranceCompanyRating
    {
        /// <summary>
        /// Caches for the navigation properties; null means not loaded yet. Nothing in this class
        /// clears them, so a cached parent stays after its key property is changed.
        /// </summary>
        private InsuranceCompany _InsuranceCompanyInsuranceCompanyFK;
        private InsurancePlan _InsurancePlanInsurancePlanFK;
        private InsuranceRatingItem _InsuranceRatingItemInsuranceRatingItemFK;
        private Noncorporate _RatedBy;

        /// <summary>
        /// Database-generated identity; an unsaved row keeps 0, and ToStringUrlParameters treats
        /// any value below 1 as unset.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Like the other three keys, a value below 1 means no parent: its navigation property
        /// returns null and the serializer omits the key.
        /// </summary>
        [Display(Name = "Insurance Company")]
        [Required, ForeignKey("InsuranceCompanyInsuranceCompanyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsuranceCompanyFK { get; set; }

        [Display(Name = "Insurance Plan")]
        [Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsurancePlanFK { get; set; }

        [Display(Name = "Insurance Rating Item")]
        [Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsuranceRatingItemFK { get; set; }

        [Display(Name = "Rated By")]
        [Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int RatedBy { get; set; }

        /// <summary>
        /// Only digits pass the pattern check, and the serializer writes a bare "Rating=" for 0, so
        /// 0 and missing look alike.
        /// </summary>
        [Display(Name = "Rating")]
        [Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Rating { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, a three-letter month and a four-digit year.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Carried through forms as a hidden field; ToStringJson renames its key to SysRowVer.
        /// </summary>
        [System.Web.Mvc.HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "InsuranceCompanyRating"; } }
        public string _TableName { get { return "tbInsuranceCompanyRating"; } }
        public string _SelectSQL
        {
            get
            {
                // The condition 1=2 matches no row, so the call asks for the table's shape without
                // any data.
                return "exec usp_SelectStar 'tbInsuranceCompanyRating', '1=2'";
            }
        }

        public override string ToString()
        {
            // With & and ? removed the pairs run together: EntryID=5, company 3, rating 4 gives
            // "EntryID=5InsuranceCompanyFK=3...Rating=4...". withParents stays false here, so no
            // parent is loaded.
            return ToStringUrlParameters().Replace("?", "").Replace("InsuranceCompanyRating", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each set key pulls its parent from the
            // database and embeds the parent's own text. "?EntryID=5&&Rating=4&" becomes
            // "EntryID=5, , Rating=4, ", because each & turns into ", ".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("InsuranceCompanyRating", "").Replace("&", ", ")
                .Replace("SysRowVersion", "SysRowVer").Replace(", Rowid,", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value ends with & and each following key starts with &, so separators
            // come doubled; an unset EntryID yields "EntryID=" with no &. Keys below 1 are left
            // out entirely, while other empty fields keep a bare "Key=". With withParents, the
            // key's number is replaced by the parent's serialization followed by "||". Dates use
            // the current culture's default format.
            return "?"
                    + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=")
                    + (InsuranceCompanyFK < 1 ? "" : withParents ? "&InsuranceCompanyFK=" + InsuranceCompanyInsuranceCompanyFK.ToStringUrlParameters(withParents) + "||" : "&InsuranceCompanyFK=" + InsuranceCompanyFK.ToString() + "&")
                    + (InsurancePlanFK < 1 ? "" : withParents ? "&InsurancePlanFK=" + InsurancePlanInsurancePlanFK.ToStringUrlParameters(withParents) + "||" : "&InsurancePlanFK=" + InsurancePlanFK.ToString() + "&")
                    + (InsuranceRatingItemFK < 1 ? "" : withParents ? "&InsuranceRatingItemFK=" + InsuranceRatingItemInsuranceRatingItemFK.ToStringUrlParameters(withParents) + "||" : "&InsuranceRatingItemFK=" + InsuranceRatingItemFK.ToString() + "&")
                    + (RatedBy < 1 ? "" : withParents ? "&RatedBy=" + NoncorporateRatedBy.ToStringUrlParameters(withParents) + "||" : "&RatedBy=" + RatedBy.ToString() + "&")
                    + (Rating < 1 ? "&Rating=" : "&Rating=" + Rating.ToString() + "&")
                    + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "&IsDeleted=" + IsDeleted.ToString() + "&"
                    + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&")
                    + "&";
        }

        public string ToStringUrl()
        {
            // Same as ToString except the model name is kept; without parents it could only appear
            // inside SysRef.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        [ForeignKey("InsuranceCompanyFK")]
        [InverseProperty("InsuranceCompanyRatingInsuranceCompanyFKs")]
        public virtual InsuranceCompany InsuranceCompanyInsuranceCompanyFK
        {
            get
            {
                // Keys below 1 return null without touching the database.
                if (InsuranceCompanyFK < 1) { return null; }
                // The key is an int, so the concatenated query holds only digits. FirstOrDefault
                // gives null when no row matches, and since the cache then stays null, a missing
                // parent is queried again on every read.
                if (_InsuranceCompanyInsuranceCompanyFK == null)
                {
                    _InsuranceCompanyInsuranceCompanyFK = DTO.InsuranceCompany_X("SELECT * FROM tbInsuranceCompany WHERE EntryID="
                        + InsuranceCompanyFK.ToString()).FirstOrDefault();
                }
                return _InsuranceCompanyInsuranceCompanyFK;
            }
        }

        [ForeignKey("InsurancePlanFK")]
        [InverseProperty("InsuranceCompanyRatingInsurancePlanFKs")]
        public virtual InsurancePlan InsurancePlanInsurancePlanFK
        {
            get
            {
                // Same load-once pattern as the company property, against tbInsurancePlan.
                if (InsurancePlanFK < 1) { return null; }
                if (_InsurancePlanInsurancePlanFK == null)
                {
                    _InsurancePlanInsurancePlanFK = DTO.InsurancePlan_X("SELECT * FROM tbInsurancePlan WHERE EntryID="
                        + InsurancePlanFK.ToString()).FirstOrDefault();
                }
                return _InsurancePlanInsurancePlanFK;
            }
        }

        [ForeignKey("InsuranceRatingItemFK")]
        [InverseProperty("InsuranceCompanyRatingInsuranceRatingItemFKs")]
        public virtual InsuranceRatingItem InsuranceRatingItemInsuranceRatingItemFK
        {
            get
            {
                // Same load-once pattern, against tbInsuranceRatingItem.
                if (InsuranceRatingItemFK < 1) { return null; }
                if (_InsuranceRatingItemInsuranceRatingItemFK == null)
                {
                    _InsuranceRatingItemInsuranceRatingItemFK = DTO.InsuranceRatingItem_X("SELECT * FROM tbInsuranceRatingItem WHERE EntryID="
                        + InsuranceRatingItemFK.ToString()).FirstOrDefault();
                }
                return _InsuranceRatingItemInsuranceRatingItemFK;
            }
        }

        [ForeignKey("RatedBy")]
        [InverseProperty("InsuranceCompanyRatingRatedBys")]
        public virtual Noncorporate NoncorporateRatedBy
        {
            get
            {
                // The rater is loaded from tbNoncorporate using RatedBy, cached in _RatedBy.
                if (RatedBy < 1) { return null; }
                if (_RatedBy == null)
                {
                    _RatedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + RatedBy.ToString()).FirstOrDefault();
                }
                return _RatedBy;
            }
        }


        /// <summary>
        /// Static, so one value is shared by every instance and caller; anyone can set it, but only
        /// this class reads it, and a change redirects all five builders below.
        /// </summary>
        public static string SysDataSP { private get; set; } = "usp_Get_InsuranceCompanyRating";


        /// <summary>
        /// EXEC usp_Get_InsuranceCompanyRating @filter = '', @pageNumber = 1, @pageSize = 25
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id falls back to "0" when the session has none, the session id is quoted by
            // SingleQuotesExceptNull, and the filter goes through valNull. Numbers use the
            // invariant culture, so the defaults always end with "@pageNumber = 1, @pageSize =
            // 25". The text is returned for a caller to execute.
            return "exec " + SysDataSP + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionEntryID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @filter = " + Utils.valNull(search)
                + ", @pageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        /// <summary>
        /// EXEC usp_Get_InsuranceCompanyRating @filter = '', @set = 'First', @id = 1
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL; @set with @id asks the procedure for the first row under the
            // filter, with id passed to it unchanged.
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + ", @SessionEntryID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @filter = " + Utils.valNull(search)
                + ", @set = 'First', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// EXEC usp_Get_InsuranceCompanyRating @filter = '', @set = 'Last', @id = 1
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Like RowFirst, but @set is 'Last'.
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + ", @SessionEntryID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @filter = " + Utils.valNull(search)
                + ", @set = 'Last', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// EXEC usp_Get_InsuranceCompanyRating @filter = '', @set = 'Previous', @id = 1
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Like RowFirst, but @set is 'Previous', relative to the given id.
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + ", @SessionEntryID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @filter = " + Utils.valNull(search)
                + ", @set = 'Previous', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// EXEC usp_Get_InsuranceCompanyRating @filter = '', @set = 'Next', @id = 1
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Like RowFirst, but @set is 'Next', relative to the given id.
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + ", @SessionEntryID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @filter = " + Utils.valNull(search)
                + ", @set = 'Next', @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
