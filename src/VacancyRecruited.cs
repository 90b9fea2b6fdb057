/*
 * Maps one row of tbVacancyRecruited, which joins a vacancy to an employment application and
 * optionally to an employee, using the same layout as the other generated models.
 * ToStringUrlParameters produces the bracketed "Name=value" text that ToString, ToStringJson and
 * ToStringUrl reshape, and with withParents it nests the text of the lazily loaded vacancy,
 * application and employee. Each parent property queries once through DTO and caches the row it
 * gets. The static methods build EXEC strings for the procedure in SysDataSP, with mode 0 for
 * paging and modes 1 to 4 for navigating relative to an id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Net.Http;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Web.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVacancyRecruited", Schema = "dbo")]
    public partial class VacancyRecruited
    {
        public string _ModelName { get { return "VacancyRecruited"; } }
        public string _TableName { get { return "tbVacancyRecruited"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVacancyRecruited"; } }

        public override string ToString() { return ToStringUrlParameters().Replace("\"","\\\"").Replace("[","").Replace("'", ""); }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, so it can run up to three lookups, and each
            // referenced parent row must exist for the nested formatting call.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("[", "").Replace("\\/", "/").Replace("/r/n", @"\r\n").Replace(@"\/\/", @"\/");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Unlike the qualification model, DateRecruited and Notes are always written, with
            // Notes empty when null. Example: EntryID 0, VacancyFK 2, EmploymentApplicationFK 9,
            // EmployeeFK null, Notes null gives
            // "[EntryID=-1][VacancyFK=2][EmploymentApplicationFK=9][DateRecruited=<date>][Notes=][IsDeleted=…".
            return ""
             + "["
             + "EntryID=" + (EntryID<1 ? "-1" : EntryID.ToString()) + "]["

             + (VacancyFK<1 ? "" : (withParents?"Vacancy=" + VacancyVacancyFK.ToStringUrlParameters(withParents)+"]["
             : "VacancyFK=" + VacancyFK.ToString() + "]["))

             + (EmploymentApplicationFK<1 ? "" : (withParents?"EmploymentApplication=" + EmploymentApplicationEmploymentApplicationFK.ToStringUrlParameters(withParents)+"]["
             : "EmploymentApplicationFK=" + EmploymentApplicationFK.ToString() + "]["))

             + "DateRecruited="+ DateRecruited + "]["

             + (EmployeeFK==null ? "" : (withParents?"Employee=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents)+"]["
             : "EmployeeFK=" + EmployeeFK.ToString() + "]["))

             + "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "]["

             + (CreatedBy==null ? "" : "CreatedBy=" + CreatedBy.ToString() + "][")

             + (CreatedOn==null ? "" : "CreatedOn=" + CreatedOn.ToString() + "][")

             + (UpdatedBy==null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "][")

             + (UpdatedOn==null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "][")

             + "IsDeleted=" + IsDeleted.ToString() + "]["

             + "SysRowVersion=" + SysRowVersion.ToString() + "]["

             + (string.IsNullOrEmpty(SysRef) ? "SysRef=][" : "SysRef=" + SysRef + "][")

             + "]";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("'", "");
        }

        #region Virtual Fields
        /// <summary>
        /// Filled on first successful lookup and never reset, so they keep a parent even after its
        /// key changes.
        /// </summary>
        private Vacancy _vacancyVacancyFK;
        private EmploymentApplication _employmentApplicationEmploymentApplicationFK;
        private Employee _employeeEmployeeFK;

        [ForeignKey("VacancyFK")]
        [InverseProperty("VacancyRecruitedVacancyFKs")]
        public virtual Vacancy VacancyVacancyFK
        {
            get
            {
                return VacancyFK < 1 ? null : (_vacancyVacancyFK ?? (_vacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID = "+VacancyFK.ToString()).FirstOrDefault()));
            }
        }
        [ForeignKey("EmploymentApplicationFK")]
        [InverseProperty("VacancyRecruitedEmploymentApplicationFKs")]
        public virtual EmploymentApplication EmploymentApplicationEmploymentApplicationFK
        {
            get
            {
                // Keys below 1 skip the query; a missing row caches null, so the query runs again
                // on the next access.
                return EmploymentApplicationFK < 1 ? null : (_employmentApplicationEmploymentApplicationFK ?? (_employmentApplicationEmploymentApplicationFK = DTO.EmploymentApplication_X("SELECT * FROM tbEmploymentApplication WHERE EntryID = "+EmploymentApplicationFK.ToString()).FirstOrDefault()));
            }
        }
        [ForeignKey("EmployeeFK")]
        [InverseProperty("VacancyRecruitedEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // EmployeeFK is nullable and checked only for null, so 0 still runs a lookup.
                return EmployeeFK==null ? null : (_employeeEmployeeFK ?? (_employeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = "+EmployeeFK.ToString()).FirstOrDefault()));
            }
        }
         #endregion Virtual Fields

         #region DBStoreProceduresConstants

        /// <summary>
        /// Static: changing it affects all later ALL and Row* commands built by this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.VacancyRecruited";
       /// <summary>
       ///     ALL(search, pageNo, pageSize)
       /// -   Get All Records (search, pageNo, pageSize)
       /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
              // Same argument order as the qualification model: mode, session user id, session id,
              // search, page number, page size, with defaults 1 and 25.
              return "EXEC " + SysDataSP + $" 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
       /// <summary>
       ///     RowFirst(id, search)
       /// -   Get first Record (search)
       /// </summary>
        public static string RowFirst(int id, string search="")
        {
           // The id is the position to navigate from; modes 1 to 4 differ only by the leading
           // number.
           return "EXEC " + SysDataSP + $" 1, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
       /// <summary>
       ///     RowLast(id, search)
       /// -   Get Last Record (search)
       /// </summary>
        public static string RowLast(int id, string search="")
        {
           return "EXEC " + SysDataSP + $" 2, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
       /// <summary>
       ///     RowPrevious(id,search)
       /// -   Get previous Record (search)
       /// </summary>
        public static string RowPrevious(int id, string search="")
        {
           return "EXEC " + SysDataSP + $" 3, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
       /// <summary>
       ///     RowNext(id, search)
       /// -   Get Next Record (search)
       /// </summary>
        public static string RowNext(int id, string search="")
        {
           return "EXEC " + SysDataSP + $" 4, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue, and the formatter writes it with
        /// DateTime's default current-culture text.
        /// </summary>
        public DateTime DateRecruited { get; set; }
        public int? EmployeeFK { get; set; }
        public int EmploymentApplicationFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VacancyFK { get; set; }
        // Columns read by BusinessLogic.VacancyExpertise-Vacancylocation.cs that no file declared.
        public int? Age { get; set; }
        /// <summary>
        /// None of these columns take part in ToStringUrlParameters, so they never appear in the
        /// ToString, ToStringJson or ToStringUrl output.
        /// </summary>
        public int? CandidateFK { get; set; }
        public string CandidateName { get; set; }
        public string ContactNo { get; set; }
        public int? CountryFK { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime? DOB { get; set; }
        public int? Gender { get; set; }
        public bool IsRepatriated { get; set; }
        public int? MaritalStatusFK { get; set; }
        public int? NationalityFK { get; set; }
        public string PassportNo { get; set; }
        public string Religion { get; set; }
        public DateTime? RepatriationDate { get; set; }
        public string RepatriationReason { get; set; }
        public decimal? Salary { get; set; }
        public DateTime? ValidUntil { get; set; }
    }
}
