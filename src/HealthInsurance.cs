/*
 * Maps a row of tbHealthInsurance to an object and serializes its fields as a query string, from
 * which the plain and JSON-like strings are made. It loads parent rows on demand through DTO
 * queries keyed by the foreign key properties and keeps them in private fields. It lists child
 * rows by EntryID and builds command strings for the SysData_HealthInsurance procedure that carry
 * the session's company and user values. The parent properties read the foreign key values when
 * first accessed, and a cached parent is not reloaded if its key later changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHealthInsurance", Schema = "dbo")]
    public partial class HealthInsurance
    {
        /// <summary>
        /// Shared by the static command builders below, which append it after the connection string
        /// resource and before the procedure parameters.
        /// </summary>
        static string SysDataSP = "SysData_HealthInsurance";

        public string _ModelName { get { return "HealthInsurance"; } }
        public string _TableName { get { return "tbHealthInsurance"; } }
        public string _SelectSQL { get { return "select * from tbHealthInsurance"; } }

        /// <summary>
        /// Rewrites boolean text to 1 or 0 and deletes every '?', including any inside InsuranceRef
        /// or SysRef, so "?EntryID=5&amp;IsDeleted=False" becomes "EntryID=5&amp;IsDeleted=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=True", "=1").Replace("=False", "=0").Replace("?", "");
        }

        /// <summary>
        /// Defaults to loading parents, then turns the query string into braces and quoted values
        /// by plain text replacement. Trace: "?EntryID=5&amp;IsDeleted=0" becomes
        /// {EntryID:"5",IsDeleted:"0"}. Keys stay unquoted, and every '=' or '&amp;' is rewritten,
        /// including those in nested parent text and in field values.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=True", "=1").Replace("=False", "=0").Replace("&nullableprop=null", "")
                                .Replace("?", "{").Replace("=", ":\"").Replace("&", "\",") + "\"}";
        }

        /// <summary>
        /// An EntryID below 1 gives an empty value, and integer foreign keys below 1 are left out
        /// entirely. When withParents is true, each key is replaced by "new=" plus the parent's own
        /// parameter string, built recursively with the same flag, which triggers the lazy parent
        /// queries. Dates and the row version use current-culture ToString, and empty strings or
        /// missing nullables become the literal null.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + "EntryID" + "=" + (EntryID < 1 ? "" : EntryID.ToString())
                + (BeneficiaryFK < 1 ? "" : withParents ? "&BeneficiaryFK" + "=" + "new=" + NoncorporateBeneficiaryFK.ToStringUrlParameters(withParents) : "&BeneficiaryFK" + "=" + BeneficiaryFK.ToString())
                + (PayingCustomerFK < 1 ? "" : withParents ? "&PayingCustomerFK" + "=" + "new=" + CustomerPayingCustomerFK.ToStringUrlParameters(withParents) : "&PayingCustomerFK" + "=" + PayingCustomerFK.ToString())
                + (InsuranceCompany < 1 ? "" : withParents ? "&InsuranceCompany" + "=" + "new=" + CustomerInsuranceCompany.ToStringUrlParameters(withParents) : "&InsuranceCompany" + "=" + InsuranceCompany.ToString())
                + (HealthInsuranceTypeFK < 1 ? "" : withParents ? "&HealthInsuranceTypeFK" + "=" + "new=" + HealthInsuranceTypeHealthInsuranceTypeFK.ToStringUrlParameters(withParents) : "&HealthInsuranceTypeFK" + "=" + HealthInsuranceTypeFK.ToString())
                + "&CoverageStartDate" + "=" + CoverageStartDate
                + "&CoverageExpiryDate" + "=" + CoverageExpiryDate
                + "&InsuranceRef" + "=" + (string.IsNullOrEmpty(InsuranceRef) ? "null" : InsuranceRef)
                + (!BillDetailsFK.HasValue ? "" : withParents ? "&BillDetailsFK" + "=" + "new=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) : "&BillDetailsFK" + "=" + BillDetailsFK.ToString())
                + "&CreatedBy" + "=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString())
                + "&CreatedOn" + "=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString())
                + "&UpdatedBy" + "=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString())
                + "&UpdatedOn" + "=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString())
                + "&IsDeleted" + "=" + IsDeleted
                + "&SysRowVersion" + "=" + SysRowVersion
                + "&SysRef" + "=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef)
                + "";
        }
        /// <summary>
        /// Same text as ToString but keeps True and False as they are.
        /// </summary>
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace("?", "").Replace("&nullableprop=null", ""); }

        /// <summary>
        /// Cache for the beneficiary lookup. A null result from FirstOrDefault is not kept, so a
        /// missing row is queried again on every read.
        /// </summary>
        Noncorporate _NoncorporateBeneficiaryFK;
        [InverseProperty("HealthInsuranceBeneficiaryFKs")]
        [ForeignKey("BeneficiaryFK")]
        public virtual Noncorporate NoncorporateBeneficiaryFK
        { get { return BeneficiaryFK < 1 ? null : _NoncorporateBeneficiaryFK ?? (_NoncorporateBeneficiaryFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + BeneficiaryFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Cache for the paying customer. It is kept separate from the insurance company cache even
        /// though both hold Customer rows.
        /// </summary>
        Customer _CustomerPayingCustomerFK;
        [InverseProperty("HealthInsurancePayingCustomerFKs")]
        [ForeignKey("PayingCustomerFK")]
        public virtual Customer CustomerPayingCustomerFK
        { get { return PayingCustomerFK < 1 ? null : _CustomerPayingCustomerFK ?? (_CustomerPayingCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + PayingCustomerFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Cache for the insurance company, which is also a Customer row looked up by its own key
        /// column.
        /// </summary>
        Customer _CustomerInsuranceCompany;

        [InverseProperty("HealthInsuranceInsuranceCompanys")]
        [ForeignKey("InsuranceCompany")]
        public virtual Customer CustomerInsuranceCompany
        { get { return InsuranceCompany < 1 ? null : _CustomerInsuranceCompany ?? (_CustomerInsuranceCompany = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + InsuranceCompany.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Cache for the insurance type parent. As with the other caches, it is filled on first
        /// read and not refreshed afterward.
        /// </summary>
        HealthInsuranceType _HealthInsuranceTypeHealthInsuranceTypeFK;
        [InverseProperty("HealthInsuranceHealthInsuranceTypeFKs")]
        [ForeignKey("HealthInsuranceTypeFK")]
        public virtual HealthInsuranceType HealthInsuranceTypeHealthInsuranceTypeFK
        { get { return HealthInsuranceTypeFK < 1 ? null : _HealthInsuranceTypeHealthInsuranceTypeFK ?? (_HealthInsuranceTypeHealthInsuranceTypeFK = DTO.HealthInsuranceType_X("SELECT * FROM tbHealthInsuranceType WHERE EntryID = " + HealthInsuranceTypeFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// BillDetailsFK is nullable, so the getter checks HasValue instead of "&lt; 1". A stored
        /// value of 0 still runs the query.
        /// </summary>
        BillDetails _BillDetailsBillDetailsFK;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("HealthInsuranceBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        { get { return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// sqlFilter is appended after the EntryID condition and a space, so it must continue the
        /// clause, for example "and ... " or "order by ...". The method has no await, so the query
        /// runs synchronously and its result is returned as a completed task. It passes only a
        /// where clause, while the treatment program query below passes a full select.
        /// </summary>
        public virtual async Task<ICollection<PatientAdmission>> PatientAdmissionHealthInsuranceFKs(string sqlFilter = "")
        { return DTO.PatientAdmission_X("where HealthInsuranceFK = " + EntryID.ToString() + " " + sqlFilter); }

        /// <summary>
        /// Same pattern as the admissions list, but with a complete SELECT statement.
        /// </summary>
        public virtual async Task<ICollection<TreatmentProgram>> TreatmentProgramHealthInsuranceFKs(string sqlFilter = "")
        { return DTO.TreatmentProgram_X("SELECT * FROM tbTreatmentProgram WHERE HealthInsuranceFK = " + EntryID.ToString() + " " + sqlFilter); }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                      + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                      + ", @search=" + Utils.valNull(search)
                      + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                      + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Appends the search text and the invariant-formatted id to the same procedure call.
        /// RowLast, RowPrevious and RowNext build exactly the same text for the same arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                      + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                      + ", @search=" + Utils.valNull(search)
                      + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                      + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                      + ", @search=" + Utils.valNull(search)
                      + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                      + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                      + ", @search=" + Utils.valNull(search)
                      + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                      + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                      + ", @search=" + Utils.valNull(search)
                      + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Non-nullable key. The "&lt; 1" checks above treat 0 as no parent, which skips both the
        /// lookup and serialization.
        /// </summary>
        public int BeneficiaryFK { get; set; }
        public int? BillDetailsFK { get; set; }
        public DateTime CoverageExpiryDate { get; set; }
        public DateTime CoverageStartDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 serialize as an empty EntryID, and the child list queries use this value
        /// as written.
        /// </summary>
        public int EntryID { get; set; }
        public int HealthInsuranceTypeFK { get; set; }
        public int InsuranceCompany { get; set; }
        public string InsuranceRef { get; set; }
        public bool IsDeleted { get; set; }
        public int PayingCustomerFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
