/*
 * Maps a judicial case row of tbJudicialCase for MVC forms and validation. It loads related rows
 * by building SQL text and passing it to the DTO loaders. It also writes the case out as
 * query-string, JSON-like or flat text, and builds CALL statements for paging and row navigation.
 * The parent lookups read the scalar foreign-key properties and cache what they load. Every
 * stored-procedure call reads the static SysDataSP and the current session values at the moment it
 * is built.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJudicialCase", Schema = "dbo")]
    public class JudicialCase
    {
        public JudicialCase() { }

        #region Table properties

        /// <summary>
        /// The database assigns this identity key, so it stays 0 until the row is saved. The
        /// serializers treat any value below 1 as absent.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        public int EntryID { get; set; }

        [Display(Name = "Case Name")]
        [Required()]
        [MaxLength(400)]
        [DataType(DataType.MultilineText)]
        public string CaseName { get; set; }

        [Display(Name = "Case Reference")]
        [Required()]
        [MaxLength(50)]
        public string CaseReference { get; set; }

        /// <summary>
        /// The ForeignKey here names the navigation property CaseTypeCaseTypeFK, which in turn
        /// names this property. Because the type is a plain int, 0 rather than null means "no case
        /// type" everywhere in this class.
        /// </summary>
        [Display(Name = "Case Type")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CaseTypeCaseTypeFK")]
        public int CaseTypeFK { get; set; }

        /// <summary>
        /// The "Date Filed" field is the only required date. The dd-MMM-yyyy format applies in edit
        /// mode too, so editors show the same text as display views.
        /// </summary>
        [Display(Name = "Date Filed")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Required()]
        public DateTime DateFiled { get; set; }

        [Display(Name = "Police Station")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PoliceStation { get; set; }

        [Display(Name = "Judicial Court")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCourtFK { get; set; }

        [Display(Name = "Date Assigned")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateAssigned { get; set; }

        [Display(Name = "Hearing Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? HearingStarted { get; set; }

        [Display(Name = "Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateResolved { get; set; }

        /// <summary>
        /// ParentFK points back into tbJudicialCase, which links a case, such as an appeal, to
        /// another case.
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK { get; set; }

        [Display(Name = "Appeal?")]
        [Required()]
        public bool IsAppeal { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC editors post this value back in a hidden field rather than
        /// offering it for editing.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region Table references

        /// <summary>
        /// Each relation method below follows the same pattern. It passes this class's _SelectSQL
        /// and the caller's sqlFilter to Constants.SqlSelect, then gives the resulting text to the
        /// matching DTO loader. The synchronous load runs inside Task.Run so the caller can await
        /// it. An empty filter is the default.
        /// </summary>
        public virtual async Task<ICollection<JudicialCase>> JudicialCaseParentFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.JudicialCase_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseApplicant>> CaseApplicantJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseApplicant_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseDefendant>> CaseDefendantJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseDefendant_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseHearing>> CaseHearingJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseHearing_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficerJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseInvestigatingPoliceOfficer_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseInvitation>> CaseInvitationJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseInvitation_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseJudge>> CaseJudgeJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseJudge_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseRegistrar>> CaseRegistrarJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseRegistrar_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseRuling>> CaseRulingJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseRuling_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseSuspect>> CaseSuspectJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseSuspect_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<CaseWitness>> CaseWitnessJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.CaseWitness_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesJudicialCaseFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.JobLegalFees_X(Constants.SqlSelect(this._SelectSQL, sqlFilter)));
        }

        /// <summary>
        /// The case type loads lazily on first read and is kept in _CaseTypes. Later reads return
        /// the cached object even if CaseTypeFK has changed since.
        /// </summary>
        [InverseProperty("JudicialCaseCaseTypeFKs")]
        [ForeignKey("CaseTypeFK")]
        public virtual CaseType CaseTypeCaseTypeFK
        {
            get
            {
                // A value below 1 short-circuits to null with no query, matching the rule that 0
                // means unset.
                if (CaseTypeFK < 1) { return null; }
                // The key is appended as an integer literal. FirstOrDefault yields null when no
                // row matches. In that case the ?? leaves the cache empty, so the query runs again
                // on the next read.
                return _CaseTypes ?? (_CaseTypes = DTO.CaseType_X("SELECT * FROM tbCaseType WHERE EntryID = " + CaseTypeFK.ToString()).FirstOrDefault());
            }
        }
        private CaseType _CaseTypes = null;

        [InverseProperty("JudicialCaseParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual JudicialCase JudicialCaseParentFK
        {
            get
            {
                // The parent case, police station and court lookups test HasValue instead of a
                // lower bound. Each caches its first non-null result in its own field, the same
                // way as the case type.
                if (!ParentFK.HasValue) { return null; }
                return _JudicialCases ?? (_JudicialCases = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }
        private JudicialCase _JudicialCases = null;

        [InverseProperty("JudicialCasePoliceStations")]
        [ForeignKey("PoliceStation")]
        public virtual AddressLocation AddressLocationPoliceStation
        {
            get
            {
                if (!PoliceStation.HasValue) { return null; }
                return _AddressLocations ?? (_AddressLocations = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + PoliceStation.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocations = null;

        [InverseProperty("JudicialCaseJudicialCourtFKs")]
        [ForeignKey("JudicialCourtFK")]
        public virtual JudicialCourt JudicialCourtJudicialCourtFK
        {
            get
            {
                if (!JudicialCourtFK.HasValue) { return null; }
                return _JudicialCourts ?? (_JudicialCourts = DTO.JudicialCourt_X("SELECT * FROM tbJudicialCourt WHERE EntryID = " + JudicialCourtFK.ToString()).FirstOrDefault());
            }
        }
        private JudicialCourt _JudicialCourts = null;

        #endregion

        #region Utility overrides

        public override string ToString()
        {
            // ToString expands the _NL_ and _NR_ markers to the URL escapes %0A and %0D and strips
            // every "?". For example, "?&EntryID=5&IsAppeal=False" becomes
            // "&EntryID=5&IsAppeal=False".
            return this.ToStringUrlParameters().Replace("_NL_", "%0A").Replace("_NR_", "%0D").Replace("?", "");
        }

        /// <summary>
        /// Parents are expanded by default here. The "&amp;" separators become ", " and "=" becomes
        /// ": ". The leading "?" is not removed, so "?&amp;EntryID=5" becomes "?, EntryID: 5". Any
        /// "JudicialCase_" text is dropped, including text inside field values.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("_NL_", "%0A").Replace("_NR_", "%0D").Replace("&", ", ").Replace("=", ": ").Replace("JudicialCase_", "");
        }

        /// <summary>
        /// Builds "?" followed by one "&amp;Name=value" pair per populated field. Values are
        /// inserted as they are, with no encoding. DateFiled, IsAppeal, IsDeleted and SysRowVersion
        /// are always written. Dates use DateTime.ToString, so their text follows the current
        /// culture. When withParents is true, each set foreign key is replaced by "&amp;" plus the
        /// loaded parent's own parameter string, which starts with "?". For example, with
        /// CaseTypeFK 2 and withParents false, the output contains "&amp;CaseTypeFK=2". With
        /// withParents true, it contains "&amp;?&amp;EntryID=2...". This triggers the lazy lookups,
        /// which run a query per parent and recurse up the ParentFK chain.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                (!(EntryID >= 1) ? "" : "&EntryID=" + EntryID.ToString() + "") +
                (string.IsNullOrEmpty(CaseName) ? "" : "&CaseName=" + CaseName + "") +
                (string.IsNullOrEmpty(CaseReference) ? "" : "&CaseReference=" + CaseReference + "") +
                (CaseTypeFK < 1 ? "" : withParents ? "&" + CaseTypeCaseTypeFK.ToStringUrlParameters(withParents) : "&CaseTypeFK=" + CaseTypeFK.ToString() + "") +
                ("&DateFiled=" + DateFiled.ToString() + "") +
                (!PoliceStation.HasValue ? "" : withParents ? "&" + AddressLocationPoliceStation.ToStringUrlParameters(withParents) : "&PoliceStation=" + PoliceStation.ToString() + "") +
                (!JudicialCourtFK.HasValue ? "" : withParents ? "&" + JudicialCourtJudicialCourtFK.ToStringUrlParameters(withParents) : "&JudicialCourtFK=" + JudicialCourtFK.ToString() + "") +
                (!DateAssigned.HasValue ? "" : "&DateAssigned=" + DateAssigned.ToString() + "") +
                (!HearingStarted.HasValue ? "" : "&HearingStarted=" + HearingStarted.ToString() + "") +
                (!DateResolved.HasValue ? "" : "&DateResolved=" + DateResolved.ToString() + "") +
                (!ParentFK.HasValue ? "" : withParents ? "&" + JudicialCaseParentFK.ToStringUrlParameters(withParents) : "&ParentFK=" + ParentFK.ToString() + "") +
                ("&IsAppeal=" + IsAppeal.ToString() + "") +
                (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                ("&IsDeleted=" + IsDeleted.ToString() + "") +
                ("&SysRowVersion=" + SysRowVersion.ToString() + "") +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "";
        }

        /// <summary>
        /// Strips "?", every "&amp;" and the _NR_ markers but leaves _NL_ in place. The pairs then
        /// run together, for example "EntryID=5CaseName=X".
        /// </summary>
        public string ToStringUrl()
        {
            return
                this.ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("_NR_", "")
                .Replace("&", "");
        }

        #endregion

        #region DTO Services

        public string _ModelName
        {
            get { return "JudicialCase"; }
        }

        public string _TableName
        {
            get { return "tbJudicialCase"; }
        }

        public string _SelectSQL
        {
            get { return "spJudicialCase_X('/*FILTER*/')"; }
        }

        /// <summary>
        /// The setter is public and the getter private, and the value is static. Assigning it
        /// redirects the calls built by ALL and the Row methods for every instance in the process.
        /// </summary>
        public static string SysDataSP { set; private get; } = "spJudicialCaseSD";

        /// <summary>
        /// Produces "CALL &lt;SysDataSP&gt;(3, &lt;user id&gt;, '&lt;session id&gt;', NULL,
        /// &lt;search&gt;, &lt;pageNo&gt;, &lt;pageSize&gt;)". The user id and session id are read
        /// from the session when the call is built. Only the session id is quoted. The search text
        /// goes through Utils.valNull rather than being quoted here. The page values are formatted
        /// with the invariant culture so the digits do not depend on the thread culture. With the
        /// defaults, for example, the call ends "..., 1, 25)".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "CALL " + SysDataSP + "(" +
                "3, " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "NULL, " +
                Utils.valNull(search) + ", " +
                "" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "" + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same call as ALL, but with a
        /// different leading code: 4, 5, 7 and 8 respectively. In place of the two paging values
        /// they pass a single id as the sixth argument.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "CALL " + SysDataSP + "(" +
                "4, " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "NULL, " +
                Utils.valNull(search) + ", " +
                "" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "CALL " + SysDataSP + "(" +
                "5, " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "NULL, " +
                Utils.valNull(search) + ", " +
                "" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "CALL " + SysDataSP + "(" +
                "7, " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "NULL, " +
                Utils.valNull(search) + ", " +
                "" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The id is the current row's key, formatted with the invariant culture. Only the leading
        /// code 8 separates this call from RowPrevious.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "CALL " + SysDataSP + "(" +
                "8, " +
                Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "NULL, " +
                Utils.valNull(search) + ", " +
                "" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        #endregion
    }
}
