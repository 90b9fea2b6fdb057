/*
 * Maps one row of dbo.tbCaseInvestigatingPoliceOfficer, linking a judicial case to an employee
 * through JudicialCaseFK and IpoFK for a start date and an optional stop date, with audit,
 * soft-delete and row-version columns. ToStringUrlParameters is the single serializer, and
 * ToString, ToStringJson and ToStringUrl each rewrite its query-string output. The two navigation
 * properties fetch their parent on first read through DTO lookups and cache it in private fields.
 * The static builders only return the text of exec calls to the procedure named by SysDataSP, for
 * paging and row-to-row navigation, and run nothing themselves.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCaseInvestigatingPoliceOfficer", Schema = "dbo")]
    public class CaseInvestigatingPoliceOfficer
    {
        /// <summary>
        /// These caches are assigned only inside the navigation getters below, so once a parent is
        /// found it stays cached even if the matching foreign key is changed afterwards.
        /// </summary>
        private JudicialCase _JudicialCaseJudicialCaseFK;
        private Employee _EmployeeIpoFK;

        public CaseInvestigatingPoliceOfficer()
        {

        }

        /// <summary>
        /// The database assigns this identity value, so an unsaved instance holds 0, which
        /// ToStringUrlParameters leaves out because it skips ids below 1.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("JudicialCaseJudicialCaseFK")]
        [Display(Name = "Judicial Case")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int JudicialCaseFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ipo")]
        [Required]

        public int IpoFK { get; set; }

        /// <summary>
        /// This value is non-nullable and required, so ToStringUrlParameters always emits it, even
        /// for an unset default date.
        /// </summary>
        [Required]
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }

        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Marked as a hidden input so edit forms carry the value back unchanged, and
        /// ToStringUrlParameters always emits it, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #region Methods

        public string _ModelName
        {
            get { return "CaseInvestigatingPoliceOfficer"; }
        }

        public string _TableName
        {
            get
            {
                return "CaseInvestigatingPoliceOfficer";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "tbCaseInvestigatingPoliceOfficer";
            }
        }

        /// <summary>
        /// Example: with EntryID 5, JudicialCaseFK 3, IpoFK 0 and SysRef empty, the result starts
        /// ",EntryID: 5,JudicialCaseFK: 3,DateStarted: …" and keeps a leading comma. Every "&amp;",
        /// "=" and "?" is replaced, including any inside values such as SysRef.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ",").Replace("=", ": ");
        }

        /// <summary>
        /// With withParents true, the parents' own serialized text is embedded. Their "?" and
        /// "&amp;" characters are rewritten as well, double quotes are backslash-escaped and CR/LF
        /// are removed, so the result stays on one line.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("\"", "\\\"").Replace("\r","").Replace("\n","");
        }

        /// <summary>
        /// Each segment begins with "&amp;", so the output is "?&amp;..." rather than "?...". Keys
        /// below 1, null nullables and an empty SysRef are left out. With withParents set, a
        /// nonzero foreign key is replaced by its loaded parent's serialized text, which reads the
        /// navigation property and may trigger a lookup. Dates use the current culture's default
        /// ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  $"?"
                + (EntryID < 1 ? "" : $"&EntryID={EntryID.ToString()}")
                + (JudicialCaseFK < 1 ? "" : withParents ? $"&JudicialCaseJudicialCaseFK={JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents)}" : $"&JudicialCaseFK={JudicialCaseFK.ToString()}")
                + (IpoFK < 1 ? "" : withParents ? $"&EmployeeIpoFK={EmployeeIpoFK.ToStringUrlParameters(withParents)}" : $"&IpoFK={IpoFK.ToString()}")
                + $"&DateStarted={DateStarted.ToString()}"
                + (!DateStopped.HasValue ? "" : $"&DateStopped={DateStopped.ToString()}")
                + (!CreatedBy.HasValue ? "" : $"&CreatedBy={CreatedBy.ToString()}")
                + (!CreatedOn.HasValue ? "" : $"&CreatedOn={CreatedOn.ToString()}")
                + (!UpdatedBy.HasValue ? "" : $"&UpdatedBy={UpdatedBy.ToString()}")
                + (!UpdatedOn.HasValue ? "" : $"&UpdatedOn={UpdatedOn.ToString()}")
                + $"&IsDeleted={IsDeleted.ToString()}"
                + $"&SysRowVersion={SysRowVersion.ToString()}"
                + (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={ SysRef}");
        }
        /// <summary>
        /// This returns the same text as ToStringUrlParameters(false) without the "?" characters
        /// but keeps the leading "&amp;".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "");
        }

        /// <summary>
        /// The getter returns null without a query when JudicialCaseFK is below 1. Otherwise it
        /// returns the cached parent or fetches the first match for "EntryID=&lt;id&gt;". Because
        /// FirstOrDefault yields null when no row matches and null is not cached, every later read
        /// retries the lookup.
        /// </summary>
        [InverseProperty("CaseInvestigatingPoliceOfficerJudicialCaseFKs")]
        [ForeignKey("JudicialCaseFK")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
            get
            {
                return JudicialCaseFK < 1 ? null : (_JudicialCaseJudicialCaseFK 
								?? (_JudicialCaseJudicialCaseFK = DTO.JudicialCase_X(sql: "EntryID=" + JudicialCaseFK.ToString()).FirstOrDefault())
								);
            }
        }

        /// <summary>
        /// This getter follows the same rules as JudicialCaseJudicialCaseFK, keyed on IpoFK and
        /// caching into _EmployeeIpoFK.
        /// </summary>
        [InverseProperty("CaseInvestigatingPoliceOfficerIpoFKs")]
        [ForeignKey("IpoFK")]
        public virtual Employee EmployeeIpoFK
        {
            get
            {
                return IpoFK < 1 ? null : (_EmployeeIpoFK 
								?? (_EmployeeIpoFK = DTO.Employee_X(sql: "EntryID=" + IpoFK.ToString()).FirstOrDefault())
								);
            }
        }

        /// <summary>
        /// The setter is public but the getter is private, so callers can redirect every builder
        /// below to another procedure name. Because the field is static, that change applies to all
        /// instances and requests in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sysDataGet";

        /// <summary>
        /// Session user and session id are read per call, with "1" passed as the default argument.
        /// The page numbers are formatted with InvariantCulture, so the digits do not depend on the
        /// server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP}"
                    + $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
                    + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}"
                    + $",@ModelName='CaseInvestigatingPoliceOfficer',@Search={MyCode.Utils.valNull(search)}"
                    + $",@PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
                    + $",@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The Row* builders share ALL's session, model and search prefix and differ only in the
        /// one trailing named parameter that carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP}"
                + $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
                + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}"
                + $",@ModelName='CaseInvestigatingPoliceOfficer',@Search={MyCode.Utils.valNull(search)}"
                + $",@PageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP}"
                + $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
                + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}"
                + $",@ModelName='CaseInvestigatingPoliceOfficer',@Search={MyCode.Utils.valNull(search)}"
                + $",@PageNo={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Which row lies before or after id is decided by the called procedure, since this method
        /// only builds text.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP}"
                + $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
                + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}"
                + $",@ModelName='CaseInvestigatingPoliceOfficer',@Search={MyCode.Utils.valNull(search)}"
                + $",@PreviousInSequenceFromThisId={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP}"
                + $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
                + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}"
                + $",@ModelName='CaseInvestigatingPoliceOfficer',@Search={MyCode.Utils.valNull(search)}"
                + $",@NextInSequenceFromThisId={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endregion

    }
}
