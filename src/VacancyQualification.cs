/*
 * Maps rows of tbVacancyQualification, which link a vacancy to a qualification type, an optional
 * field of study and a class awarded, and renders a row as bracketed name=value text. Every text
 * method starts from ToStringUrlParameters, which with withParents recurses into related rows that
 * the navigation getters load on first read through DTO queries and then keep. The static methods
 * and the search class only build EXEC text for one stored procedure. That text carries the
 * procedure name, a mode number and the session's user and session ids; running it is left to
 * callers.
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
    [Table("tbVacancyQualification", Schema = "dbo")]
    public partial class VacancyQualification
    {
        public string _ModelName { get { return "VacancyQualification"; } }
        public string _TableName { get { return "tbVacancyQualification"; } }
        /// <summary>
        /// Selects every row and column, with no filter on IsDeleted.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbVacancyQualification"; } }

        /// <summary>
        /// Opening brackets and single quotes are stripped but closing ones stay, so
        /// "[EntryID=5][IsDeleted=False]" becomes "EntryID=5]IsDeleted=False]", and double quotes
        /// come out backslash-escaped.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\"","\\\"").Replace("[","").Replace("'", ""); }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so related rows are nested in place of their
            // keys. Quote escaping happens once, on the finished string, because the nested
            // renderings come from ToStringUrlParameters and not from this method.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("[", "").Replace("\\/", "/").Replace("/r/n", @"\r\n").Replace(@"\/\/", @"\/");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "Name=value][" after a leading "[", and a final "]" closes
            // the list, so the output ends in "[]". For a new row (EntryID 0) that output begins
            // "[EntryID=-1][". Keys below 1 are left out, but FieldOfStudyFK is left out only when
            // null. Dates use the current culture, and SysRef is written empty when null or empty.
            return ""
             + "["
             + "EntryID=" + (EntryID<1 ? "-1" : EntryID.ToString()) + "]["

             + (VacancyFK<1 ? "" : (withParents?"Vacancy=" + VacancyVacancyFK.ToStringUrlParameters(withParents)+"]["
             : "VacancyFK=" + VacancyFK.ToString() + "]["))

             + (QualificationTypeFK<1 ? "" : (withParents?"QualificationType=" + QualificationTypeQualificationTypeFK.ToStringUrlParameters(withParents)+"]["
             : "QualificationTypeFK=" + QualificationTypeFK.ToString() + "]["))

             + (FieldOfStudyFK==null ? "" : (withParents?"FieldOfStudy=" + FieldOfStudyFieldOfStudyFK.ToStringUrlParameters(withParents)+"]["
             : "FieldOfStudyFK=" + FieldOfStudyFK.ToString() + "]["))

             + (MinClassAwardedFK<1 ? "" : (withParents?"ClassAwarded=" + ClassAwardedMinClassAwardedFK.ToStringUrlParameters(withParents)+"]["
             : "MinClassAwardedFK=" + MinClassAwardedFK.ToString() + "]["))

             + (CreatedBy==null ? "" : "CreatedBy=" + CreatedBy.ToString() + "][")

             + (CreatedOn==null ? "" : "CreatedOn=" + CreatedOn.ToString() + "][")

             + (UpdatedBy==null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "][")

             + (UpdatedOn==null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "][")

             + "IsDeleted=" + IsDeleted.ToString() + "]["

             + "SysRowVersion=" + SysRowVersion.ToString() + "]["

             + (string.IsNullOrEmpty(SysRef) ? "SysRef=][" : "SysRef=" + SysRef + "][")

             + "]";
        }
        /// <summary>
        /// With both brackets removed, pairs run together with no separator, for example
        /// "EntryID=5VacancyFK=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("'", "");
        }

        #region Virtual Fields
        /// <summary>
        /// These caches are filled on the first successful lookup and are not cleared by the shown
        /// code. After a load, changing the key does not reload the entity unless the key drops
        /// below 1 (or to null), in which case the getter returns null.
        /// </summary>
        private Vacancy _vacancyVacancyFK;
        private QualificationType _qualificationTypeQualificationTypeFK;
        private FieldOfStudy _fieldOfStudyFieldOfStudyFK;
        private ClassAwarded _classAwardedMinClassAwardedFK;

        /// <summary>
        /// The property has no setter. Its value comes from the getter, which concatenates the
        /// integer key into the SQL text.
        /// </summary>
        [ForeignKey("VacancyFK")]
        [InverseProperty("VacancyQualificationVacancyFKs")]
        public virtual Vacancy VacancyVacancyFK
        {
            get
            {
                // A key below 1 returns null without querying. If the query finds no row, the
                // cache stays null and the query runs again on the next read.
                return VacancyFK < 1 ? null : (_vacancyVacancyFK ?? (_vacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID = "+VacancyFK.ToString()).FirstOrDefault()));
            }
        }
        [ForeignKey("QualificationTypeFK")]
        [InverseProperty("VacancyQualificationQualificationTypeFKs")]
        public virtual QualificationType QualificationTypeQualificationTypeFK
        {
            get
            {
                return QualificationTypeFK < 1 ? null : (_qualificationTypeQualificationTypeFK ?? (_qualificationTypeQualificationTypeFK = DTO.QualificationType_X("SELECT * FROM tbQualificationType WHERE EntryID = "+QualificationTypeFK.ToString()).FirstOrDefault()));
            }
        }
        [ForeignKey("FieldOfStudyFK")]
        [InverseProperty("VacancyQualificationFieldOfStudyFKs")]
        public virtual FieldOfStudy FieldOfStudyFieldOfStudyFK
        {
            get
            {
                // The key is nullable and is tested only against null, so a key of 0 still runs a
                // query.
                return FieldOfStudyFK==null ? null : (_fieldOfStudyFieldOfStudyFK ?? (_fieldOfStudyFieldOfStudyFK = DTO.FieldOfStudy_X("SELECT * FROM tbFieldOfStudy WHERE EntryID = "+FieldOfStudyFK.ToString()).FirstOrDefault()));
            }
        }
        [ForeignKey("MinClassAwardedFK")]
        [InverseProperty("VacancyQualificationMinClassAwardedFKs")]
        public virtual ClassAwarded ClassAwardedMinClassAwardedFK
        {
            get
            {
                return MinClassAwardedFK < 1 ? null : (_classAwardedMinClassAwardedFK ?? (_classAwardedMinClassAwardedFK = DTO.ClassAwarded_X("SELECT * FROM tbClassAwarded WHERE EntryID = "+MinClassAwardedFK.ToString()).FirstOrDefault()));
            }
        }
         #endregion Virtual Fields

         #region DBStoreProceduresConstants

        /// <summary>
        /// The value is static, so setting it changes the procedure for every later call on all
        /// requests. The private getter means only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.VacancyQualification";
       /// <summary>
       ///     ALL(search, pageNo, pageSize)
       /// -   Get All Records (search, pageNo, pageSize)
       /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
              // Mode 0 is the paged list. For example, ALL("", 2, 25) ends in ", 2, 25", because
              // page numbers are formatted with the invariant culture. The user id and quoted
              // session id come from session state on every call.
              return "EXEC " + SysDataSP + $" 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
       /// <summary>
       ///     RowFirst(id, search)
       /// -   Get first Record (search)
       /// </summary>
        public static string RowFirst(int id, string search="")
        {
           // RowFirst, RowLast, RowPrevious and RowNext differ only in the mode number, 1 to 4.
           // Each passes the search text and then the current id as the last argument.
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
        /// Non-nullable keys default to 0, so a freshly built instance renders EntryID=-1 and
        /// leaves out the vacancy, qualification type and class-awarded keys.
        /// </summary>
        public int EntryID { get; set; }
        public int? FieldOfStudyFK { get; set; }
        public bool IsDeleted { get; set; }
        public int MinClassAwardedFK { get; set; }
        public int QualificationTypeFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// SysRowVersion is written on every rendering, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VacancyFK { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VacancyQualification_Search
    {
        /// <summary>
        /// The Bind exclusion on this class keeps MVC model binding from filling this property from
        /// request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.VacancyQualification";
        public string Search()
        {
            // The call uses mode 0, like ALL, and each filter is appended only when it has a
            // value, in the fixed order below. The arguments are positional, so which procedure
            // parameter a value reaches depends on which earlier filters are set. For example,
            // with only VacancyFK_1 = 7, the 7 follows the session id directly.
            return "EXEC " + SysDataSP
             + $" 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
             + (!EntryID_1.HasValue ? "" : $", {Utils.valNull(EntryID_1.ToString(), true)}")
             + (!EntryID_2.HasValue ? "" : $", {Utils.valNull(EntryID_2.ToString(), true)}")
             + (!VacancyFK_1.HasValue ? "" : $", {Utils.valNull(VacancyFK_1.ToString(), true)}")
             + (!VacancyFK_2.HasValue ? "" : $", {Utils.valNull(VacancyFK_2.ToString(), true)}")
             + (!QualificationTypeFK_1.HasValue ? "" : $", {Utils.valNull(QualificationTypeFK_1.ToString(), true)}")
             + (!QualificationTypeFK_2.HasValue ? "" : $", {Utils.valNull(QualificationTypeFK_2.ToString(), true)}")
             + (!FieldOfStudyFK_1.HasValue ? "" : $", {Utils.valNull(FieldOfStudyFK_1.ToString(), true)}")
             + (!FieldOfStudyFK_2.HasValue ? "" : $", {Utils.valNull(FieldOfStudyFK_2.ToString(), true)}")
             + (!MinClassAwardedFK_1.HasValue ? "" : $", {Utils.valNull(MinClassAwardedFK_1.ToString(), true)}")
             + (!MinClassAwardedFK_2.HasValue ? "" : $", {Utils.valNull(MinClassAwardedFK_2.ToString(), true)}")
             + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FieldOfStudyFK_1 { get; set; }
        public int? FieldOfStudyFK_2 { get; set; }
        public int? MinClassAwardedFK_1 { get; set; }
        public int? MinClassAwardedFK_2 { get; set; }
        public int? QualificationTypeFK_1 { get; set; }
        public int? QualificationTypeFK_2 { get; set; }
        public int? VacancyFK_1 { get; set; }
        public int? VacancyFK_2 { get; set; }
    }
}
