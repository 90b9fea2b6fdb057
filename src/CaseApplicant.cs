/*
 * Maps one row of dbo.tbCaseApplicant, which links a judicial case to a case party acting as
 * applicant, with start and stop dates, a lead flag, audit fields and a soft-delete flag.
 * ToStringUrlParameters builds one parenthesised, " & "-separated string, and ToString,
 * ToStringJson and ToStringUrl each reshape it with plain text replacements. The two navigation
 * properties look up the parent case and party through DTO on first read and cache the result on
 * the instance. The static methods at the end only build EXEC text for a shared, replaceable
 * stored procedure name, adding the current session's user and session IDs.
 */
using System.Linq;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;

    [Table("tbCaseApplicant", Schema = "dbo")]
    public class CaseApplicant
    {
        //---------------------
        //-- non-db properties for working with this model.
        //---------------------

        private static String SqlSpForAll = "spCaseApplicants";

        /// <summary>
        /// Identity key set by the database; while it is below 1 the serializers leave entryID out
        /// altogether.
        /// </summary>
        [Key][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Id")][DatabaseGenerated(DatabaseGeneratedOption.Identity)] public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property JudicialCaseJudicialCaseFK, which
        /// points back to this column with its own attribute.
        /// </summary>
        [Required]
        [ForeignKey("JudicialCaseJudicialCaseFK") ]
        [Display(Name = "Judicial Case") ]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int JudicialCaseFK { get; set; }

        /// <summary>
        /// Has no ForeignKey attribute of its own; the link to CaseParty is declared only on
        /// CasePartyApplicantFK below.
        /// </summary>
        [Required]
        [Display(Name = "Applicant") ]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int ApplicantFK { get; set; }

        [Required]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started") ]
        public DateTime DateStarted { get; set; }

        /// <summary>
        /// When null, the serializers write a bare null instead of a quoted date.
        /// </summary>
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Stopped") ]
        public DateTime? DateStopped { get; set; }

        [Required]
        [Display(Name = "Lead Applicant?") ]
        public bool IsLeadApplicant { get; set; }

        [Display(Name = "Created By") ]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int? CreatedBy { get; set; }

        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On") ]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By") ]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers") ]
        public int? UpdatedBy { get; set; }

        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On") ]
        public DateTime? UpdatedOn { get; set; }

        [Required][Display(Name = "Deleted?") ]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput keeps the value in the edit form so it is posted back with the row.
        /// </summary>
        [Display(Name = "Sys Row Version")][System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150)][Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        public string _ModelName { get { return "CaseApplicant"; } } //--- _ModelName is necessary when returning a json object to the url of ~/ModelName/Create or Edit
        public string _TableName { get { return "tbCaseApplicant"; } }  //--- _TableName is necessary when returning the row count to the Index page with pagination widget
        public string _SelectSQL { get { return "SELECT * FROM dbo.fnc_tbCaseApplicant()"; } }  //--- _SelectSQL is the main select sql statement for the model

        //---------------------
        //-- The ToString method is overridden for putting parameters on the url when generating json string for Edit!.
        //-- ToStringUrl is used by the Create (HttpGet) form to generate the parameters / url string for rendering on the page
        //---------------------

        public override String ToString()
        {
            // Turns the brackets into braces and deletes every " & " separator, so fields run
            // straight together. For EntryID 5 and JudicialCaseFK 3 this gives "{entryID:
            // 5judicialCaseFK: 3dateStarted: '...'...'json'}". Brackets inside SysRef are replaced
            // too.
            return this.ToStringUrlParameters().Replace("(", "{").Replace(")", "}").Replace(" & ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default, so each nested string's own " & 'json'" marker is
            // stripped as well. Single quotes become double quotes, but the separators stay, so
            // "(entryID: 5 & ... & sysRef: null & 'json')" ends up as "{entryID: 5 & ... & sysRef:
            // null}".
            return this.ToStringUrlParameters(withParents).Replace("(", "{").Replace(")", "}").Replace(" & 'json'", "").Replace("'", "\"").Replace("?alert=", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A key below 1 drops that field, while null dates, audit values and an empty SysRef
            // are written as bare null. Dates and booleans use their default, culture-dependent
            // text inside single quotes, such as 'True'. With withParents, the foreign key value
            // is replaced by the parent's own bracketed string. The trailing 'json' marker is what
            // the other serializers search for.
            return "(" +
                (EntryID < 1 ? "" : "entryID: " + this.EntryID.ToString() + " & ") +
                (JudicialCaseFK < 1 ? "" : (withParents ? "judicialCaseFK: " + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + " & " : "judicialCaseFK: " + this.JudicialCaseFK.ToString() + " & ")) +
                (ApplicantFK < 1 ? "" : (withParents ? "applicantFK: " + CasePartyApplicantFK.ToStringUrlParameters(withParents) + " & " : "applicantFK: " + this.ApplicantFK.ToString() + " & ")) +
                "dateStarted: '" + this.DateStarted + "' & " +
                (!DateStopped.HasValue ? "dateStopped: null & " : "dateStopped: '" + this.DateStopped + "' & ") +
                "isLeadApplicant: '" + this.IsLeadApplicant +"' & " +
                (!CreatedBy.HasValue ? "createdBy: null & " : "createdBy: '" + this.CreatedBy +"' & ") +
                (!CreatedOn.HasValue ? "createdOn: null & " : "createdOn: '" + this.CreatedOn +"' & ") +
                (!UpdatedBy.HasValue ? "updatedBy: null & " : "updatedBy: '" + this.UpdatedBy +"' & ") +
                (!UpdatedOn.HasValue ? "updatedOn: null & " : "updatedOn: '" + this.UpdatedOn + "' & ") +
                "isDeleted: '" + this.IsDeleted +"' & " +
                    "sysRowVersion: " + this.SysRowVersion.ToString() + " & " +
                ( String.IsNullOrEmpty(this.SysRef) ? "sysRef: null & " : "sysRef: '" + this.SysRef +"' & " ) +
                "'json')";
        }

        public string ToStringUrl()
        {
            // Removes the opening bracket, the closing "'json')" and every " & ", so the last
            // field's separator vanishes along with them.
            return this.ToStringUrlParameters().Replace("(", "").Replace("'json')", "").Replace(" & ", "");}



        //---------------------
        //-- ForeignKeys. This nonpersistent property publishes the associated member that this class is pointing to
        //---------------------

        [InverseProperty("CaseApplicantJudicialCaseFKs")][ForeignKey("JudicialCaseFK") ]
        public virtual JudicialCase JudicialCaseJudicialCaseFK {
            get {
                // Returns null for a key below 1 without a lookup. Otherwise it queries once with
                // a filter such as "judicialCaseId:3" and keeps the first match. If nothing
                // matches, the cache stays null and the next read queries again.
                return JudicialCaseFK < 1 ? null :
                    _JudicialCaseJudicialCaseFK != null ? _JudicialCaseJudicialCaseFK :
                    (_JudicialCaseJudicialCaseFK = DTO.JudicialCase_X("judicialCaseId:" + JudicialCaseFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Per-instance cache for the parent case; it is not cleared when JudicialCaseFK changes
        /// afterwards.
        /// </summary>
        JudicialCase _JudicialCaseJudicialCaseFK = null;

        [InverseProperty("CaseApplicantApplicantFKs")][ForeignKey("ApplicantFK") ]
        public virtual CaseParty CasePartyApplicantFK {
            get {
                // Same caching as the case lookup, but the filter key is "caseParty_Id:", for
                // example "caseParty_Id:8" when ApplicantFK is 8.
                return ApplicantFK < 1 ? null :
                    _CasePartyApplicantFK != null ? _CasePartyApplicantFK :
                    (_CasePartyApplicantFK = DTO.CaseParty_X("caseParty_Id:" + ApplicantFK.ToString()).FirstOrDefault());
            }
        }
        CaseParty _CasePartyApplicantFK = null;

        //---------------------
        //-- Stored procedure used for listing and navigating rows of this model
        //---------------------

        public static String SysDataSP {
            // Only the builders in this class can read the name; other code can only replace it.
            private get { return SqlSpForAll; }
            // The backing field is static, so a new name applies to every later statement built in
            // the process, not just the current request.
            set { SqlSpForAll = value; }
        }

        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            // A missing session user gives 0. The page values use invariant culture, so ALL("", 2,
            // 25) always ends in ", @PageNo = 2, @PageSize = 25".
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, String search = "")
        {
            // Uses the same prefix as ALL, but @RowFirst takes the place of the paging pair.
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, String search = "")
        {
            // Differs from RowFirst only in the parameter name, @RowLast.
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, String search = "")
        {
            // Differs from the other navigation builders only in naming the id @RowPrevious.
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, String search = "")
        {
            // The four Row builders share every parameter except this last name, so the procedure
            // can only tell them apart by which named parameter is supplied.
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
