/*
 * Builds the text of stored-procedure calls for judge-on-case searches and for case-registrar
 * records. CaseJudge_Search holds optional paired bounds (_1 as start, _2 as end) that MVC binds
 * and validates, and Search appends only the bounds that have values. CaseRegistrar maps the
 * dbo.tbCaseRegistrar row. Its static builders read the shared SysDataSP and the session's user
 * and session id, and add search, paging or an id. Its parent properties load the case and
 * employee on first read and keep them in private fields. ToString, ToStringJson and ToStringUrl
 * all derive their text from ToStringUrlParameters by string replacement.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops posted form or query values from setting the
    /// procedure name, so only code can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseJudge_Search
    {
        /// <summary>
        /// RegularExpression matches the value's text, so a negative number such as -5 fails the
        /// digits-only pattern, while null passes and means no lower bound.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "JudicialCaseFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "JudgeFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudgeFK_1 { get; set; }
        /// <summary>
        /// Shows and edits dates as two-digit day, abbreviated month name and four-digit year,
        /// because ApplyFormatInEditMode extends the format to input fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateStopped_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "IsChairman")]
        public bool? IsChairman_1 { get; set; }

        /// <summary>
        /// Each _2 field carries a GenericCompare tied to its _1 partner with the
        /// GreaterThanOrEqual operator, so an end value below its start value produces the shown
        /// message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "JudicialCaseFK")]
        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "JudgeFK")]
        [GenericCompare(CompareToPropertyName = "JudgeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudgeFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "IsChairman")]
        public bool? IsChairman_2 { get; set; }

        /// <summary>
        /// The default name starts with a space. The private getter means only Search reads it,
        /// while the public setter lets code point the search at another procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = " [CaseJudge_ALL]";

        /// <summary>
        /// Returns command text only, with nothing executed here; the caller runs it.
        /// </summary>
        public string Search()
        {
            // Session parameters come first and each filter begins with ", ", so the commas stay
            // correct whatever subset is set. For example, EntryID_1 = 5 with all else null gives
            // " [CaseJudge_ALL] @LoggedInEmployeeFK=<user>, @SessionID=<quoted id>, @EntryID_1="
            // followed by Utils.valNull("5", true). Dates pass through Utils.ToDateString before
            // valNull.
            string search = SysDataSP + " " + "@LoggedInEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + 
                (JudicialCaseFK_1.HasValue ? ", @JudicialCaseFK_1=" + Utils.valNull(JudicialCaseFK_1.ToString(), true) : "") + (JudicialCaseFK_2.HasValue ? ", @JudicialCaseFK_2=" + Utils.valNull(JudicialCaseFK_2.ToString(), true) : "") + 
                (JudgeFK_1.HasValue ? ", @JudgeFK_1=" + Utils.valNull(JudgeFK_1.ToString(), true) : "") + (JudgeFK_2.HasValue ? ", @JudgeFK_2=" + Utils.valNull(JudgeFK_2.ToString(), true) : "") + 
                (DateStarted_1.HasValue ? ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") + (DateStarted_2.HasValue ? ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") + 
                (DateStopped_1.HasValue ? ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") + (DateStopped_2.HasValue ? ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") + 
                (IsChairman_1.HasValue ? ", @IsChairman_1=" + Utils.valNull(IsChairman_1.ToString(), true) : "") 
            ;
            return search;
        }
    }

    /// <summary>
    /// Maps the class to table tbCaseRegistrar in schema dbo.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCaseRegistrar", Schema = "dbo")]
    public class CaseRegistrar
    {
        /// <summary>
        /// Caches for the lazy parent properties. Once one is filled, a later change to its foreign
        /// key does not reload it.
        /// </summary>
        private JudicialCase _JudicialCaseJudicialCaseFK;
        private Employee _EmployeeRegistrarFK;

        /// <summary>
        /// Static, so one value is shared by every instance and by all the builders below; setting
        /// it redirects all of them.
        /// </summary>
        public static string SysDataSP { private get; set; } = " [CaseRegistrar_ALL]";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string rtn = SysDataSP + " " + "@LoggedInEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                ", @search=" + Utils.valNull(search) +
                ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) 
            ;
            return rtn;
        }

        public static string RowFirst(int id, string search = "")
        {
            string rtn = SysDataSP + " " + "@LoggedInEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                ", @search=" + Utils.valNull(search) +
                ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return rtn;
        }

        public static string RowLast(int id, string search = "")
        {
            string rtn = SysDataSP + " " + "@LoggedInEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                ", @search=" + Utils.valNull(search) +
                ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return rtn;
        }



        public static string RowPrevious(int id, string search = "")
        {
            string rtn = SysDataSP + " " + "@LoggedInEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                ", @search=" + Utils.valNull(search) +
                ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return rtn;
        }


        public static string RowNext(int id, string search = "")
        {
            string rtn = SysDataSP + " " + "@LoggedInEmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                ", @search=" + Utils.valNull(search) +
                    ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            return rtn;
        }

        /// <summary>
        /// The database assigns this identity key. A value below 1 marks an unsaved row, which
        /// ToStringUrlParameters writes as EntryID=-1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity), System.ComponentModel.DataAnnotations.Key, System.ComponentModel.DataAnnotations.Display(Name = "Id"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// ForeignKey names the JudicialCaseJudicialCaseFK navigation, pairing this column with
        /// that property.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Judicial Case"), System.ComponentModel.DataAnnotations.Schema.ForeignKey("JudicialCaseJudicialCaseFK"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Required]
        public int JudicialCaseFK { get; set; }

        /// <summary>
        /// Its pairing with EmployeeRegistrarFK is declared on that property's ForeignKey
        /// attribute.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Registrar"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Required]
        public int RegistrarFK { get; set; }

        /// <summary>
        /// Required and non-nullable, so it always serializes, while DateStopped may be null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Started"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.Required]
        public DateTime DateStarted { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Stopped"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateStopped { get; set; }

        /// <summary>
        /// The audit fields are nullable and each serializes as "null" when unset.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?"), System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders it as a hidden form field so its value returns with a posted edit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version"), System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Longer values fail MaxLength validation at 150 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref"), System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "CaseRegistrar"; }
        }

        public string _TableName
        {
            get { return "tbCaseRegistrar"; }
        }

        /// <summary>
        /// Yields "SELECT * FROM [dbo].[tbCaseRegistrar] [a]", so the table text comes from
        /// _TableName.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[" + _TableName + "] [a]"; }
        }

        /// <summary>
        /// Parent Table: [JudicialCase]
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("JudicialCaseFK"), System.ComponentModel.DataAnnotations.Schema.InverseProperty("CaseRegistrarJudicialCaseFKs")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
            // Returns null while JudicialCaseFK is below 1, including 0 on an unsaved row.
            get
            {
                JudicialCase rtn = null;
                // The first read with a valid key queries through DTO.JudicialCase_X and keeps the
                // first row. If no row matches, the cache stays null and the next read queries
                // again, because ?? re-evaluates.
                if (JudicialCaseFK >= 1) { rtn = this._JudicialCaseJudicialCaseFK ?? (this._JudicialCaseJudicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID=" + JudicialCaseFK.ToString()).FirstOrDefault()); }
                return rtn;
            }
        }


        /// <summary>
        /// Parent Table: [Employee]
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("RegistrarFK"), System.ComponentModel.DataAnnotations.Schema.InverseProperty("CaseRegistrarRegistrarFKs")]
        public virtual Employee EmployeeRegistrarFK
        {
            // Returns null while RegistrarFK is below 1.
            get
            {
                Employee rtn = null;
                // Follows the same rule as the case lookup, loading from tbEmployee through
                // DTO.Employee_X on first use and querying again while the result is null.
                if (RegistrarFK >= 1) { rtn = this._EmployeeRegistrarFK ?? (this._EmployeeRegistrarFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + RegistrarFK.ToString()).FirstOrDefault()); }
                return rtn;
            }
        }


        //Methods
        public override string ToString()
        {
            // Removes every "?" and "&" and then "=null", so fields run together with no
            // separator. For example, "?EntryID=7&DateStopped=null&" becomes
            // "EntryID=7DateStopped". Any "?" or "&" inside SysRef is removed as well.
            string rtn = ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=null", "");
            return rtn;
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default. After the "?" and "&" are removed, each "}" becomes
            // "\"}" and each ":" becomes ":\"", which affects every colon in the text, including
            // any in date or SysRef values.
            string rtn = ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("\"null\"", "null").Replace("}", "\"}").Replace(":", ":\"");
            return rtn;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name=value followed by "&", with null and empty SysRef
            // written as "null". A foreign key below 1 is left out entirely. With withParents, a
            // positive key is replaced by the navigation name, the parent's own parameter string
            // and "}&". That reads the lazy property, which may query the database, and recurses
            // into the parent. For example, EntryID 0 and JudicialCaseFK 3 without parents starts
            // "?EntryID=-1&JudicialCaseFK=3&DateStarted=". Dates and booleans use their default
            // ToString, so their text follows the current culture.
            string rtn = "?"
                                                + (EntryID < 1 ? "EntryID=-1&" : "EntryID=" + EntryID.ToString() + "&")
                                                + (JudicialCaseFK < 1 ? "" : (!withParents ? "JudicialCaseFK=" + JudicialCaseFK.ToString() + "&" : "JudicialCaseJudicialCaseFK" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "}&"))
                                                +
                                                (RegistrarFK < 1 ? "" : (withParents ? "EmployeeRegistrarFK" + EmployeeRegistrarFK.ToStringUrlParameters(withParents) + "}&" : "RegistrarFK=" + RegistrarFK.ToString() + "&"))
                                                +
                                                ("DateStarted=" + DateStarted.ToString() + "&")
                                                + ("DateStopped=" + (DateStopped == null ? "null" : DateStopped.ToString() + "") + "&")
                                                + ("CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString() + "") + "&")
                                                + ("CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString() + "") + "&")
                                                + ("UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString() + "") + "&")
                                                + ("UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString() + "") + "&")
                                                + ("IsDeleted=" + IsDeleted.ToString() + "&")
                                                + ("SysRowVersion=" + SysRowVersion.ToString() + "&")
                                                + ("SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "&")
                ;
            return rtn;
        }

        public string ToStringUrl()
        {
            // Unlike ToString, this keeps "=null", so unset fields still show as, for example,
            // "CreatedBynull" once the separators are removed.
            string rtn = ToStringUrlParameters().Replace("?", "").Replace("&", "");
            return rtn;
        }
   }
}
