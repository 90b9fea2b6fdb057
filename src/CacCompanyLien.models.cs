/*
 * Represents one row of tbCacCompanyLien and builds the strings that other code uses to read it: a
 * name=value text form of its fields, lazily loaded parent rows, child-row queries and
 * stored-procedure calls for listing rows and stepping through them. ToStringUrlParameters does
 * the core work, and ToString, ToStringJson and ToStringUrl each rewrite its output. Each parent
 * getter queries through DTO on first use and caches the row in a private field, so building text
 * with parents can cause several database reads. The static command builders share the settable
 * SysDataSP procedure name and read the current user and session from the session store.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// مكرون قرار حجز
    ///Company Lien
    /// </summary>
    [Table("tbCacCompanyLien", Schema = "dbo")]
    public partial class CacCompanyLien
    {
        /// <summary>
        /// Fixed names that other code can read from an instance; _SelectSQL has no WHERE clause,
        /// so it selects every row of the table, including rows whose IsDeleted is true.
        /// </summary>
        public string _ModelName { get { return "CacCompanyLien"; } }
        public string _TableName { get { return "tbCacCompanyLien"; } }
        public string _SelectSQL { get { return "SELECT * from tbCacCompanyLien"; } }
        /// <summary>
        /// Takes the parent-free parameter string and removes its leading "?&amp;" and doubled
        /// separators; a row with EntryID 5 becomes "?&amp;EntryID=5&amp;..." and then
        /// "EntryID=5&amp;...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&&", "&").Replace("'&", "'").Replace("?&", "");
        }
        /// <summary>
        /// Defaults to including parents, so each foreign key that is set loads its parent row and
        /// expands it in place; the text is then rewritten by plain character replacement, with
        /// "&amp;" becoming "," and "?" becoming "{".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&&", "&").Replace("'&", "'").Replace("&", ",").Replace("?", "{").Replace("'", '"' + "" + '"' + ":" + '"' + "" + '"');
        }
        /// <summary>
        /// Each field is appended as name=value followed by "&amp;". Integer keys below 1 and null
        /// or empty optional fields are left out. With withParents, a set key is replaced by the
        /// parent's own parameter string, read through its lazy getter. EntryID 0 still emits
        /// "EntryID=" with an empty value. LienStartDate and FilingDate are always emitted, with an
        /// empty value when they are null.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "?"
            + "&EntryID=" + (EntryID > 0 ? EntryID.ToString() : "") + "&"
            + (CacCompanyFK < 1 ? "" : withParents ? "CacCompanyCacCompanyFK=" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "&" : "CacCompanyFK=" + CacCompanyFK.ToString() + "&")
            + (LienTypeFK < 1 ? "" : withParents ? "LienTypeLienTypeFK=" + LienTypeLienTypeFK.ToStringUrlParameters(withParents) + "&" : "LienTypeFK=" + LienTypeFK.ToString() + "&")
            + "LienStartDate=" + LienStartDate.ToString() + "&"
            + (LienEndDate == null ? "" : "LienEndDate=" + LienEndDate.ToString() + "&")
            + (ShareholdersApprovalFK == null ? "" : withParents ? "ShareholdersApprovalFK=" + CacShareholdersMeetingShareholdersApprovalFK.ToStringUrlParameters(withParents) + "&" : "ShareholdersApprovalFK=" + ShareholdersApprovalFK.ToString() + "&")
            + (BodApproval == null ? "" : withParents ? "BodApproval=" + CacBodMeetingBodApproval.ToStringUrlParameters(withParents) + "&" : "BodApproval=" + BodApproval.ToString() + "&")
            + "FilingDate=" + FilingDate.ToString() + "&"
            + (FiledBy < 1 ? "" : withParents ? "FiledBy=" + CustomerFiledBy.ToStringUrlParameters(withParents) + "&" : "FiledBy=" + FiledBy.ToString() + "&")
            + (DateConfirmed == null ? "" : "DateConfirmed=" + DateConfirmed.ToString() + "&")
            + (ConfirmedBy == null ? "" : withParents ? "ConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "&" : "ConfirmedBy=" + ConfirmedBy.ToString() + "&")
            + (BillDetailsFK == null ? "" : withParents ? "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&")
            + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (TotalIssuingExpensesAndCommission == null ? "" : "TotalIssuingExpensesAndCommission=" + TotalIssuingExpensesAndCommission.ToString() + "&")
            + "";
        }
        /// <summary>
        /// Removes every "?" and "&amp;" from the parent-free parameter string, leaving the
        /// name=value pairs joined with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("?", "");
        }
        /// <summary>
        /// Fetch related data for  CacCompanyLienAttachment
        /// </summary>
        public virtual async Task<ICollection<CacCompanyLienAttachment>> CacCompanyLienAttachmentCacCompanyLienFKs(string sqlFilter = "")
        {
            // The filter goes through CRUD.IsFilterCondition before any query text is built; a
            // rejected filter throws a plain Exception with the message "Invalid filter".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.CacCompanyLienAttachment_X(sqlFilter != null && sqlFilter != "" ? "WHERE " + sqlFilter : "" + "SELECT * FROM tbCacCompanyLienAttachment WHERE CacCompanyLienFK = " + EntryID);
        }
        /// <summary>
        /// Fetch related data for  CacCompanyLienDiscount
        /// </summary>
        public virtual async Task<ICollection<CacCompanyLienDiscount>> CacCompanyLienDiscountCacCompanyLienFKs(string sqlFilter = "")
        {
            // Uses the same filter check as the attachment query; without a filter, child rows are
            // matched on CacCompanyLienFK equal to this row's EntryID.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.CacCompanyLienDiscount_X(sqlFilter != null && sqlFilter != "" ? "WHERE " + sqlFilter : "" + "SELECT * FROM tbCacCompanyLienDiscount WHERE CacCompanyLienFK = " + EntryID);
        }
        /// <summary>
        /// Fetch related data for  CacCompanyLienHolders
        /// </summary>
        public virtual async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHoldersCacCompanyLienFKs(string sqlFilter = "")
        {
            // Uses the same filter check and default match on CacCompanyLienFK as the other two
            // child queries, here against tbCacCompanyLienHolders.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.CacCompanyLienHolders_X(sqlFilter != null && sqlFilter != "" ? "WHERE " + sqlFilter : "" + "SELECT * FROM tbCacCompanyLienHolders WHERE CacCompanyLienFK = " + EntryID);
        }
        /// <summary>
        /// Caches the company row loaded by CacCompanyCacCompanyFK; it stays null until the first
        /// successful lookup.
        /// </summary>
        private CacCompany _CacCompanyCacCompanyFK;
        [InverseProperty("CacCompanyLienCacCompanyFKs")]
        [ForeignKey("CacCompanyFK")]
        public virtual CacCompany CacCompanyCacCompanyFK
        {
            get
            {
                // Returns null without a query when CacCompanyFK is below 1. Otherwise it returns
                // the cached row or loads it by EntryID. If the lookup finds nothing, the cache
                // stays null, so the next read queries again. Once a row is cached, it is returned
                // even if CacCompanyFK is changed later.
                return CacCompanyFK < 1 ? null : _CacCompanyCacCompanyFK ?? (_CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID=" + CacCompanyFK.ToString()).FirstOrDefault());
            }
        }
        private LienType _LienTypeLienTypeFK;
        [ForeignKey("LienTypeFK")]
        [InverseProperty("CacCompanyLienLienTypeFKs")]
        public virtual LienType LienTypeLienTypeFK
        {
            get
            {
                // Uses the same rule as the company getter: a key below 1 gives null, and the
                // first match by EntryID is cached.
                return LienTypeFK < 1 ? null : _LienTypeLienTypeFK ?? (_LienTypeLienTypeFK = DTO.LienType_X("SELECT * FROM tbLienType WHERE EntryID=" + LienTypeFK.ToString()).FirstOrDefault());
            }
        }
        private CacShareholdersMeeting _CacShareholdersMeetingShareholdersApprovalFK;
        [InverseProperty("CacCompanyLienShareholdersApprovalFKs")]
        [ForeignKey("ShareholdersApprovalFK")]
        public virtual CacShareholdersMeeting CacShareholdersMeetingShareholdersApprovalFK
        {
            get
            {
                // The nullable key is tested only with HasValue, so null means no link, but a
                // stored 0 still runs a query.
                return !ShareholdersApprovalFK.HasValue ? null : _CacShareholdersMeetingShareholdersApprovalFK ?? (_CacShareholdersMeetingShareholdersApprovalFK = DTO.CacShareholdersMeeting_X("SELECT * FROM tbCacShareholdersMeeting WHERE EntryID=" + ShareholdersApprovalFK.ToString()).FirstOrDefault());
            }
        }
        private CacBodMeeting _CacBodMeetingBodApproval;
        [InverseProperty("CacCompanyLienBodApprovals")]
        [ForeignKey("BodApproval")]
        public virtual CacBodMeeting CacBodMeetingBodApproval
        {
            get
            {
                // Uses the same HasValue test and caching as the shareholders-meeting getter,
                // against tbCacBodMeeting.
                return !BodApproval.HasValue ? null : _CacBodMeetingBodApproval ?? (_CacBodMeetingBodApproval = DTO.CacBodMeeting_X("SELECT * FROM tbCacBodMeeting WHERE EntryID=" + BodApproval.ToString()).FirstOrDefault());
            }
        }
        private Customer _CustomerFiledBy;
        [ForeignKey("FiledBy")]
        [InverseProperty("CacCompanyLienFiledBys")]
        public virtual Customer CustomerFiledBy
        {
            get
            {
                // FiledBy is a non-nullable int, so the below-1 test stands in for "no customer".
                return FiledBy < 1 ? null : _CustomerFiledBy ?? (_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FiledBy.ToString()).FirstOrDefault());
            }
        }
        private Noncorporate _NoncorporateConfirmedBy;
        [ForeignKey("ConfirmedBy")]
        [InverseProperty("CacCompanyLienConfirmedBys")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get
            {
                // Null ConfirmedBy gives null; any value, including 0, is looked up once and
                // cached if found.
                return !ConfirmedBy.HasValue ? null : _NoncorporateConfirmedBy ?? (_NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ConfirmedBy.ToString()).FirstOrDefault());
            }
        }
        private BillDetails _BillDetailsBillDetailsFK;
        [InverseProperty("CacCompanyLienBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // Uses the same nullable-key rule as the other optional parents, against
                // tbBillDetails.
                return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Static, so a new procedure name set here applies to every command that any instance or
        /// caller builds afterwards; it can be set from outside but read only inside the class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spCacCompanyLienCRUD_ALL";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " @sysMode='ALL',@xEntryID=null"
             + " ,@sysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
             + " ,@sysUserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
             + (" , @search = " + Utils.valNull(search) + "")
             + (" ,@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "")
             + (" ,@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "");
        }
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " @sysMode='ROW_FIRST'"
             + " ,@sysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
             + " ,@sysUserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
             + (" , @search = " + Utils.valNull(search))
             + " ,@xEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " @sysMode='ROW_LAST'"
             + " ,@sysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
             + " ,@sysUserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
             + (" , @search = " + Utils.valNull(search))
             + " ,@xEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " @sysMode='ROW_PREVIOUS'"
             + " ,@sysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
             + " ,@sysUserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
             + (" , @search = " + Utils.valNull(search))
             + " ,@xEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " @sysMode='ROW_NEXT'"
             + " ,@sysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
             + " ,@sysUserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
             + (" , @search = " + Utils.valNull(search))
             + " ,@xEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Nullable keys: null means no parent, and the text and getters treat them through
        /// HasValue or a null test.
        /// </summary>
        public int? BillDetailsFK { get; set; }
        public int? BodApproval { get; set; }
        /// <summary>
        /// Non-nullable keys: values below 1 are treated as no parent in the text form and in the
        /// getters.
        /// </summary>
        public int CacCompanyFK { get; set; }
        public int? ConfirmedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public int EntryID { get; set; }
        public int FiledBy { get; set; }
        /// <summary>
        /// Nullable, yet ToStringUrlParameters always writes "FilingDate=", with an empty value
        /// when it is null.
        /// </summary>
        public DateTime? FilingDate { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? LienEndDate { get; set; }
        public int LienID { get; set; }
        /// <summary>
        /// Nullable, yet always written into the parameter string, like FilingDate.
        /// </summary>
        public DateTime? LienStartDate { get; set; }
        public int LienTypeFK { get; set; }
        public string Notes { get; set; }
        public int? ShareholdersApprovalFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the parameter string, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public decimal? TotalIssuingExpensesAndCommission { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
