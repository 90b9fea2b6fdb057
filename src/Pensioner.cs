/*
 * Maps one pensioner row and builds the SQL text used to read it. _SelectSQL adds display columns
 * from four parent tables, and the navigation properties load those parents or child collections
 * on demand through DTO readers, caching only single parents. ToStringUrlParameters is the core
 * serializer; ToString, ToStringJson and ToStringUrl reshape its output. The static builders
 * prefix every call with SysDataSP plus the session's user and session IDs, so SysDataSP must be
 * set before they are used.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPensioner", Schema = "dbo")]
    public partial class Pensioner
    {
        #region declarations
        /// <summary>
        /// Static, so every Pensioner shares it; _ModelName only returns it.
        /// </summary>
        private static string _EntityName = nameof(Pensioner);
        public string _ModelName { get { return _EntityName; } }

        public string _TableName { get { return "tbPensioner"; } }

/// <summary>
/// LEFT JOINs keep a pensioner row even when a parent row is missing, giving null display columns.
/// Each display column is aliased as parent type plus FK name, e.g. Noncorporate.FullName as
/// NoncorporateNoncorporateFK, the same names as the navigation properties.
/// </summary>
public string _SelectSQL { get { return "SELECT Pensioner.*, Noncorporate.FullName NoncorporateNoncorporateFK , Department.DepartmentTitle DepartmentAgencyLastWorkedFK , PensionGroup.PensionGroupTitle PensionGroupPensionGroupFK , CustomerBankAccount.AccountName CustomerBankAccountCustomerBankAccountFK FROM dbo.tbPensioner Pensioner LEFT JOIN Noncorporate Noncorporate ON Pensioner.NoncorporateFK = Noncorporate.EntryID  LEFT JOIN Department Department ON Pensioner.AgencyLastWorkedFK = Department.EntryID  LEFT JOIN PensionGroup PensionGroup ON Pensioner.PensionGroupFK = PensionGroup.EntryID  LEFT JOIN CustomerBankAccount CustomerBankAccount ON Pensioner.CustomerBankAccountFK = CustomerBankAccount.EntryID ";}}

        #endregion

        #region fields
        /// <summary>
        /// ToStringUrlParameters treats 1 or more as a saved row and writes anything lower as
        /// EntryID=0.
        /// </summary>
        [Key]
        public int EntryID { get; set; }

/// <summary>
/// Not nullable, so values below 1 mean no parent: the navigation property returns null and the
/// serializer skips the field.
/// </summary>
public int NoncorporateFK { get; set; }

public int AgencyLastWorkedFK { get; set; }

public DateTime RetirementDate { get; set; }

public DateTime? DateStopped { get; set; }

/// <summary>
/// Nullable FKs are tested with HasValue or == null rather than &lt; 1, so a stored 0 still
/// triggers a lookup.
/// </summary>
public int? PensionGroupFK { get; set; }

public int? CustomerBankAccountFK { get; set; }

public string PencomID { get; set; }

public int? CreatedBy { get; set; }

public DateTime? CreatedOn { get; set; }

public int? UpdatedBy { get; set; }

public DateTime? UpdatedOn { get; set; }

public bool IsDeleted { get; set; }

public long SysRowVersion { get; set; }

public string SysRef { get; set; }


        #endregion

        #region screen layout
        #endregion

        #region conversion 
        public override string ToString()
        {
            // Removes every '?' and '=' and turns each '&' into ", ", so "?EntryEntryID=5&"
            // becomes "EntryEntryID5, ". The output keeps a trailing ", " because the parameter
            // string ends with '&'.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Keeps '=' but rewrites the DateTime.Parse( text into new Date(. It also drops
            // "Parent-" and every '?', including the leading '?' of nested parent strings when
            // withParents is true.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ")
                                                     .Replace("DateTime.Parse(\"", "new Date(\"")
                                                     .Replace("DateTime.Parse('", "new Date('")  
                                                     .Replace("Parent-", "");
        }

        /// <summary>
        /// Writes each field as name=value&amp;. When withParents is true, a set FK is replaced by
        /// its parent's own parameter string, which loads that parent through its navigation
        /// property and recurses. Null dates become a fixed DateTime.Parse("01/01/1753") text, null
        /// ints become "null" and empty strings become "". Dates use DateTime.ToString(), so their
        /// format follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID >= 1 ? "Entry" + nameof(EntryID) + "=" + EntryID.ToString() + "&" : nameof(EntryID) + "=0&")
                    + (NoncorporateFK < 1 ? "" : withParents ? "Noncorporate" + nameof(NoncorporateFK) + "=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "Entry" + nameof(NoncorporateFK) + "=" + NoncorporateFK.ToString() + "&")
                    + (AgencyLastWorkedFK < 1 ? "" : withParents ? "Department" + nameof(AgencyLastWorkedFK) + "=" + DepartmentAgencyLastWorkedFK.ToStringUrlParameters(withParents) + "&" : "Entry" + nameof(AgencyLastWorkedFK) + "=" + AgencyLastWorkedFK.ToString() + "&")
                    + nameof(RetirementDate) + "=" + RetirementDate.ToString() + "&"
                    + (DateStopped == null ? nameof(DateStopped) + "=DateTime.Parse(\"01/01/1753\")&" : nameof(DateStopped) + "=" + DateStopped.ToString() + "&")
                    + (PensionGroupFK == null ? "" : withParents ? "PensionGroup" + nameof(PensionGroupFK) + "=" + PensionGroupPensionGroupFK.ToStringUrlParameters(withParents) + "&" : "Entry" + nameof(PensionGroupFK) + "=" + PensionGroupFK.ToString() + "&")
                    + (CustomerBankAccountFK == null ? "" : withParents ? "CustomerBankAccount" + nameof(CustomerBankAccountFK) + "=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "Entry" + nameof(CustomerBankAccountFK) + "=" + CustomerBankAccountFK.ToString() + "&")
                    + (string.IsNullOrEmpty(PencomID) ? nameof(PencomID) + "=\"\"&" : nameof(PencomID) + "=" + PencomID + "&")
                    + (CreatedBy == null ? nameof(CreatedBy) + "=null&" : nameof(CreatedBy) + "=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? nameof(CreatedOn) + "=DateTime.Parse(\"01/01/1753\")&" : nameof(CreatedOn) + "=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? nameof(UpdatedBy) + "=null&" : nameof(UpdatedBy) + "=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? nameof(UpdatedOn) + "=DateTime.Parse(\"01/01/1753\")&" : nameof(UpdatedOn) + "=" + UpdatedOn.ToString() + "&")
                    + nameof(IsDeleted) + "=" + IsDeleted.ToString()
                    + "&" + nameof(SysRowVersion) + "=" + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? nameof(SysRef) + "=\"\"&" : nameof(SysRef) + "=" + SysRef + "&")
                    + ""
                ;
        }

        public string ToStringUrl()
        {
            // Removes '?' and '&' with no separator, so pairs run together, e.g.
            // "EntryEntryID=5EntryNoncorporateFK=3".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        #region Navigation Properties

        /// <summary>
        /// Turns the caller's "WHERE " into " AND " so the filter extends the PensionerFK clause,
        /// and collapses any doubled "AND AND ". An empty filter adds nothing. The body has no
        /// await, so the returned Task is already complete.
        /// </summary>
        public virtual async Task<ICollection<PensionerAttachment>> PensionerAttachmentPensionerFKs(string sqlFilter = "")
        {
            return DTO.PensionerAttachment_X("SELECT * FROM tbPensionerAttachment WHERE " + nameof(PensionerAttachment.PensionerFK) + " = " + EntryID.ToString() + sqlFilter.Replace("WHERE ", " AND ").Replace("AND AND ", "AND "));
        }
        /// <summary>
        /// Same filter handling as PensionerAttachmentPensionerFKs, against
        /// tbPensionerVerification.
        /// </summary>
        public virtual async Task<ICollection<PensionerVerification>> PensionerVerificationPensionerFKs(string sqlFilter = "")
        {
            return DTO.PensionerVerification_X("SELECT * FROM tbPensionerVerification WHERE " + nameof(PensionerVerification.PensionerFK) + " = " + EntryID.ToString() + sqlFilter.Replace("WHERE ", " AND ").Replace("AND AND ", "AND "));
        }
        /// <summary>
        /// Same filter handling as PensionerAttachmentPensionerFKs, against tbPensionPayment.
        /// </summary>
        public virtual async Task<ICollection<PensionPayment>> PensionPaymentPensionerFKs(string sqlFilter = "")
        {
            return DTO.PensionPayment_X("SELECT * FROM tbPensionPayment WHERE " + nameof(PensionPayment.PensionerFK) + " = " + EntryID.ToString() + sqlFilter.Replace("WHERE ", " AND ").Replace("AND AND ", "AND "));
        }

        /// <summary>
        /// Caches the first loaded Noncorporate. Later reads skip the query even if NoncorporateFK
        /// changes.
        /// </summary>
        private Noncorporate _NoncorporateNoncorporateFK;
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("PensionerNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // An FK below 1 returns null with no query. FirstOrDefault gives null when no row
                // matches, and a null result is not cached, so the next read queries again.
                return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault());
            }
        }

        private Department _DepartmentAgencyLastWorkedFK;
        [ForeignKey("AgencyLastWorkedFK")]
        [InverseProperty("PensionerAgencyLastWorkedFKs")]
        public virtual Department DepartmentAgencyLastWorkedFK
        {
            get
            {
                // Same lazy, cache-once pattern as NoncorporateNoncorporateFK, keyed on
                // AgencyLastWorkedFK.
                return AgencyLastWorkedFK < 1 ? null : _DepartmentAgencyLastWorkedFK ?? (_DepartmentAgencyLastWorkedFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + AgencyLastWorkedFK.ToString()).FirstOrDefault());
            }
        }

        private PensionGroup _PensionGroupPensionGroupFK;
        [ForeignKey("PensionGroupFK")]
        [InverseProperty("PensionerPensionGroupFKs")]
        public virtual PensionGroup PensionGroupPensionGroupFK
        {
            get
            {
                // Only a missing value skips the query; ToString on the nullable writes just the
                // number.
                return !PensionGroupFK.HasValue ? null : _PensionGroupPensionGroupFK ?? (_PensionGroupPensionGroupFK = DTO.PensionGroup_X("SELECT * FROM tbPensionGroup WHERE EntryID = " + PensionGroupFK.ToString()).FirstOrDefault());
            }
        }

        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("PensionerCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Same HasValue check and caching as PensionGroupPensionGroupFK.
                return !CustomerBankAccountFK.HasValue ? null : _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #endregion

        #region sql

        #region all
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session values default to "1" when absent, and the session ID is quoted unless
            // null. Numbers use the invariant culture, so the defaults end the text with ",
            // @SearchFilter = 1, @Act = 25".
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @FirstRowOnPage = " + Utils.valNull(search) + ", @SearchFilter = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @Act = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region rowcommands
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same session prefix as ALL. The id is formatted with the invariant culture,
            // so it never gets group separators.
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @FirstRowOnPage = " + Utils.valNull(search) + ", @SearchFilter = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @FirstRowOnPage = " + Utils.valNull(search) + ", @SearchFilter = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @FirstRowOnPage = " + Utils.valNull(search) + ", @SearchFilter = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @FirstRowOnPage = " + Utils.valNull(search) + ", @SearchFilter = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.PayItemSchedule-Pensioner.cs and BusinessLogic.PayrollItem-Pensioner.cs reads on Pensioner.
        public decimal? BillDetailsFK { get; set; }
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.Currency(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new Currency()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", CurrencyFK)).GetAwaiter().GetResult()));
        public string CurrencyFK { get; set; }
        /// <summary>
        /// Business-logic columns; no method here reads or writes them.
        /// </summary>
        public int? CustomerFK { get; set; }
        public string CustomerTaxAuthorityFK { get; set; }
        public decimal? GrossAmount { get; set; }
        public DateTime? PayDate { get; set; }
        /// <summary>
        /// Non-nullable, so it holds DateTime.MinValue until a reader sets it.
        /// </summary>
        public DateTime PeriodCoveredEnd { get; set; }
        public DateTime PeriodCoveredStart { get; set; }
    }
}
