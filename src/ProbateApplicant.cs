/*
 * Maps a probate applicant row of tbProbateApplicant and turns it into query-string, flattened and
 * JSON-like text. Related Probate, Customer and RelationType rows are loaded lazily through DTO
 * queries keyed by the foreign-key columns and cached per instance. Static helpers build EXEC
 * statements for the stored procedure named in SysDataSP, passing the session's user and session
 * IDs, for paged listing and first/last/previous/next navigation. SysDataSP must be set before
 * those helpers are used.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbProbateApplicant", Schema = "dbo")]
    public partial class ProbateApplicant
    {
        public string _ModelName => "ProbateApplicant";
        public string _TableName => "tbProbateApplicant";
        public string _SelectSQL => "SELECT * FROM tbProbateApplicant ";
        public override string ToString()
        {
            // Uses the form without parents, then removes every "&", so pairs run together:
            // EntryID 5 with all else unset gives "?EntryID=5&format=PHP", which becomes
            // "?EntryID=5format=PHP".
            return ToStringUrlParameters().Replace("==", "=").Replace("?&", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to embedding parent rows, and replaces every "null" substring, including
            // any inside values, with an empty quoted string.
            return ToStringUrlParameters(withParents).Replace("==", "=").Replace("?&", "?").Replace("null", "\"\"").Replace("\\;", ";").Replace("\\\\", "\\");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each value is emitted only when set: ints below 1, null dates, false IsDeleted, zero
            // SysRowVersion and empty SysRef are skipped. The output always ends with
            // "format=PHP". A null foreign key is not below 1, so without parents it is written
            // with an empty value, such as "ProbateFK=&". With parents, the key is replaced by the
            // parent's own parameter string, built the same way.
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                + (ProbateFK < 1 ? "" : (withParents ? "ProbateProbateFK=" + ProbateProbateFK.ToStringUrlParameters(withParents) + "&" : "ProbateFK=" + ProbateFK + "&"))
                + (Applicant < 1 ? "" : (withParents ? "CustomerApplicant=" + CustomerApplicant.ToStringUrlParameters(withParents) + "&" : "Applicant=" + Applicant + "&"))
                + (RelationshipToDeceased < 1 ? "" : (withParents ? "RelationTypeRelationshipToDeceased=" + RelationTypeRelationshipToDeceased.ToStringUrlParameters(withParents) + "&" : "RelationshipToDeceased=" + RelationshipToDeceased + "&"))
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + (IsDeleted == false ? "" : "IsDeleted=" + IsDeleted + "&")
                + (SysRowVersion == 0 ? "" : "SysRowVersion=" + SysRowVersion + "&")
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "format=PHP";
        }
        public string ToStringUrl()
        {
            // Removes "?", "format=PHP" and every "&", so EntryID 5 alone yields "EntryID=5".
            return ToStringUrlParameters(false).Replace("?", "").Replace("format=PHP", "").Replace("&", "");
        }
        [ForeignKey("ProbateFK")]
        [InverseProperty("ProbateApplicantProbateFKs")]
        public virtual Probate ProbateProbateFK {
            get {
                // Returns null for a null or non-positive key. Otherwise the first matching row is
                // cached, so the query runs once per instance. A null result is not cached and is
                // queried again on each access. Changing ProbateFK after a load does not refresh
                // the cached row.
                return ProbateFK == null || ProbateFK < 1 ? null : _ProbateProbateFK ?? (_ProbateProbateFK = DTO.Probate_X($"SELECT * FROM tbProbate WHERE [EntryID] = {ProbateFK}").FirstOrDefault()); 
            }
        }
        /// <summary>
        /// Backing cache for ProbateProbateFK. It is filled only by the getter.
        /// </summary>
        private Probate _ProbateProbateFK;
        [ForeignKey("Applicant")]
        [InverseProperty("ProbateApplicantApplicants")]
        public virtual Customer CustomerApplicant {
            get {
                // Same lazy, cached lookup as ProbateProbateFK, against tbCustomer and keyed by
                // Applicant.
                return Applicant == null || Applicant < 1 ? null : _CustomerApplicant ?? (_CustomerApplicant = DTO.Customer_X($"SELECT * FROM tbCustomer WHERE [EntryID] = {Applicant}").FirstOrDefault()); 
            }
        }
        private Customer _CustomerApplicant;
        [InverseProperty("ProbateApplicantRelationshipToDeceaseds")]
        [ForeignKey("RelationshipToDeceased")]
        public virtual RelationType RelationTypeRelationshipToDeceased {
            get {
                // Same lazy, cached lookup, against tbRelationType and keyed by
                // RelationshipToDeceased.
                return RelationshipToDeceased == null || RelationshipToDeceased < 1 ? null : _RelationTypeRelationshipToDeceased ?? (_RelationTypeRelationshipToDeceased = DTO.RelationType_X($"SELECT * FROM tbRelationType WHERE [EntryID] = {RelationshipToDeceased}").FirstOrDefault()); 
            }
        }
        private RelationType _RelationTypeRelationshipToDeceased;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Only builds the text and runs nothing. The arguments are the user entry ID from the
            // session, the session ID quoted through SingleQuotesExceptNull, the search through
            // valNull, then page number and size. These are formatted with the invariant culture,
            // so pageNo 2 and pageSize 25 end the text with ",2,25".
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Takes the same first three arguments as ALL, followed by the quoted direction
            // keyword and the current row id.
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," + Utils.valNull(search) + ",'FIRST'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the 'LAST' keyword.
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," + Utils.valNull(search) + ",'LAST'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Differs only in the 'PREVIOUS' keyword.
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," + Utils.valNull(search) + ",'PREVIOUS'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Differs only in the 'NEXT' keyword.
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," + Utils.valNull(search) + ",'NEXT'," + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public string ApplicantIdNo { get; set; }
        public string ApplicantName { get; set; }
        public string ApplicantTel { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Creator { get; set; }
        /// <summary>
        /// Omitted from the parameter strings when below 1.
        /// </summary>
        public int EntryID { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Emitted in the parameter strings only when true.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string OrgName { get; set; }
        public string OrgTel { get; set; }
        public string OrgUnitedCreditCode { get; set; }
        public int ProbateId { get; set; }
        public string QualificationCertificateNo { get; set; }
        public int QualificationConstructorGradeId { get; set; }
        public string QualificationConstructorGradeName { get; set; }
        public string QualificationConstructorNo { get; set; }
        public int QualificationGradeId { get; set; }
        public string QualificationGradeName { get; set; }
        public int QualificationSupervisorGradeId { get; set; }
        public string QualificationSupervisorGradeName { get; set; }
        public string QualificationSupervisorNo { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Omitted from the parameter strings when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? Applicant { get; set; }
        /// <summary>
        /// Drives ProbateProbateFK. A null or non-positive value means no parent.
        /// </summary>
        public int? ProbateFK { get; set; }
        public int? RelationshipToDeceased { get; set; }
        /// <summary>
        /// Static, so it is shared by every instance. If it is unset, the EXEC text has an empty
        /// procedure name.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
