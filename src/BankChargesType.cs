/*
 * Defines a record of bank charge types (a name plus turnover-based, fixed-charge and penalty
 * flags) and a companion search model. All of the record's string forms come from one
 * query-string-style builder, reshaped by text replacement. Static methods build exec statements
 * for the stored procedure named in SysDataSP, in paging and row-navigation modes, each led by the
 * session's user and session IDs. Related JobBankCharges rows load asynchronously through
 * DataHelper. The search model assembles an 'AllSearch' call from its filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The attribute names the table, but reads go elsewhere: _SelectSQL selects from the
    /// qryBankChargesType view, and the static builders call the SysData procedure.
    /// </summary>
    [Table("tbBankChargesType", Schema = "dbo")]
    public class BankChargesType
    {
        
        /// <summary>
        /// Values of 0 or below count as unset in ToStringUrlParameters, which then writes an empty
        /// value.
        /// </summary>
        public int EntryID { get; set; }

        public string BankChargesTypeName { get; set; }

        public bool IsTurnoverBased { get; set; }

        public bool IsFixedCharge { get; set; }

        public bool IsPenalty { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public BankChargesType()
        {
            
        }

        public string _ModelName { get { return "BankChargesType"; } }
        public string _TableName { get { return "tbBankChargesType"; } }
        public string _SelectSQL { get { return "select * from qryBankChargesType"; } }

        public override string ToString()
        {
            // Strips the leading "?&", turns quoted 'null' into null and removes every space,
            // including those inside the name, so "Bank Fee" comes out as "BankFee".
            return ToStringUrlParameters(withParents: false).Replace("?&", "").Replace("'null'", "null").Replace(" ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Example: "?&EntryID=5&BankChargesTypeName=Fee&..." becomes "EntryID:5,
            // BankChargesTypeName:Fee, ...". The replacements also hit values, so an "&" or "="
            // inside the name turns into ", " or ":". Unlike ToString, spaces are kept.
            return ToStringUrlParameters(withParents).Replace("?&", "").Replace("'null'", "null").Replace("Date:", "Date").Replace("&", ", ").Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every field is written in a fixed order even when empty. Booleans render as "True"
            // or "False", and dates use DateTime.ToString in the current culture.
            return "?"
                + "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "")
                + "&BankChargesTypeName=" + (string.IsNullOrEmpty(BankChargesTypeName) ? "" : BankChargesTypeName + "")
                + "&IsTurnoverBased=" + this.IsTurnoverBased.ToString() + ""
                + "&IsFixedCharge=" + this.IsFixedCharge.ToString() + ""
                + "&IsPenalty=" + this.IsPenalty.ToString() + ""
                + "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "")
                + "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "")
                + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "")
                + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "")
                + "&IsDeleted=" + this.IsDeleted.ToString() + ""
                + "&SysRowVersion=" + this.SysRowVersion.ToString() + ""
                ;
        }
        public string ToStringUrl()
        {
            // The "&" separators remain, giving
            // "EntryID=5&BankChargesTypeName=Fee&IsTurnoverBased=False&...".
            return ToStringUrlParameters().Replace("?&", "").Replace(" ", "").Replace("'", "");
        }

        /// <summary>
        /// Keyed by "BankChargesTypeFK" and this EntryID; sqlFilter is not passed on. The result is
        /// relayed through a TaskCompletionSource. If the load faults or yields null, the
        /// continuation throws before SetResult, and the returned task never completes.
        /// </summary>
        virtual  public System.Threading.Tasks.Task<ICollection<JobBankCharges>> JobBankChargesBankChargesTypeFKs(string sqlFilter = "") { System.Threading.Tasks.TaskCompletionSource<ICollection<JobBankCharges>> tcs_sqlFilter = new System.Threading.Tasks.TaskCompletionSource<ICollection<JobBankCharges>>(); var jobBankChargess = DataHelper.ObjectListAsync<JobBankCharges>(null, "BankChargesTypeFK", EntryID); jobBankChargess.ContinueWith((jobBankChargess_result) => { jobBankChargess_result.Result.GetType(); tcs_sqlFilter.SetResult(jobBankChargess_result.Result); }); return tcs_sqlFilter.Task; }

        /// <summary>
        /// Static, so one value is shared by every caller, and setting it redirects all later ALL
        /// and Row* statements. The private getter lets outside code set the value but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysDataBankChargesType";

        #region Procedures to get records
        /// <summary>
        /// Example: ALL("", 2, 25) gives "exec SysDataBankChargesType 'ALL', &lt;user&gt;,
        /// &lt;session&gt;, &lt;search&gt;, 2, 25". Absent session values fall back to "0".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            var sql = @"exec " + SysDataSP + " 'ALL'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + // @PageNo
            ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); // @PageSize
            return sql;
        }
        /// <summary>
        /// Uses the same prefix as ALL, with the 'First' mode and id in place of paging. RowLast,
        /// RowPrevious and RowNext differ only in the mode text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'First'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        public static string RowLast(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'Last'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'Previous'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        public static string RowNext(int id, string search = "")
        {
            var sql = @"exec " + SysDataSP + " 'Next'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(search) + // @Search
            ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); // @ID
            return sql;
        }
        #endregion Procedures to get records
        /// <summary>
        /// ToStringUrlParameters does not write these properties, so they never appear in ToString,
        /// ToStringJson or ToStringUrl output.
        /// </summary>
        public bool? DateFrom { get; set; }
        public bool? DateTo { get; set; }
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public bool? MaximumAmount { get; set; }
        public bool? MinimumAmount { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }

    /// <summary>
    /// Range filters for the AllSearch call; any null field is sent as null in its place.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankChargesType_Search
    {

        public int? EntryID_1 { get; set; }

        public string BankChargesTypeName_1 { get; set; }

        public bool? IsTurnoverBased_1 { get; set; }

        public bool? IsFixedCharge_1 { get; set; }

        public bool? IsPenalty_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public string BankChargesTypeName_2 { get; set; }

        public bool? IsTurnoverBased_2 { get; set; }

        public bool? IsFixedCharge_2 { get; set; }

        public bool? IsPenalty_2 { get; set; }

        /// <summary>
        /// Per-instance, unlike the static SysDataSP on BankChargesType. The Bind exclusion keeps
        /// MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "SysDataBankChargesType";

        #region Procedures to get records
        /// <summary>
        /// Flags reach valNull as "True" or "False" from bool.ToString, marked numeric. How they
        /// are rendered is up to Utils.valNull.
        /// </summary>
        public string Search()
        {
            // Positional: every filter is sent in its place, as null when unset, so each value
            // stays on its own parameter. Only EntryID_2 of the *_2 fields is sent.
            var sql = @"exec " + SysDataSP + " 'AllSearch'" +
            ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + // @LoginEntryID
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + // @SessionID
            ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true) + // @EntryID
            ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true) + // @EntryID2
            ", " + Utils.valNull(BankChargesTypeName_1) + // @BankChargesTypeName
            ", " + Utils.valNull(IsTurnoverBased_1?.ToString(), isNumeric: true) + // @IsTurnoverBased
            ", " + Utils.valNull(IsFixedCharge_1?.ToString(), isNumeric: true) + // @IsFixedCharge
            ", " + Utils.valNull(IsPenalty_1?.ToString(), isNumeric: true) // @IsPenalty
;
            return sql;
        }
        #endregion Procedures to get records
    }

}
