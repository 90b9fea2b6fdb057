/*
 * Represents one customs-clearance row belonging to a job, mapped to a dbo table, and builds text
 * from it. The static builders compose EXEC strings for a family of stored procedures under the
 * SysDataSP prefix; each mixes session values with a search text and either paging or a current
 * ID. The instance methods turn the record's set fields into a slash-and-ampersand delimited
 * parameter string, and can nest each parent's own string in place of its key. Each parent
 * property runs a query on its first read and keeps the row in a private field, so later reads
 * return the same object.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Net.Http;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    using System;
    
    [Table("tbJobCustomsClearance", Schema = "dbo")]
    public partial class JobCustomsClearance
    {
        public string _ModelName { get { return "JobCustomsClearance"; } }

        public string _TableName { get { return "tbJobCustomsClearance"; } }

        /// <summary>
        /// Reads go through the vi-prefixed view, while the Table attribute and _TableName name the
        /// tb-prefixed table.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.viJobCustomsClearance"; } }

        #region Session Parameters
        /// <summary>
        /// Only this class's builders can read the prefix, but any caller can set it. Because it is
        /// static, a new value applies to every command built afterwards, from any instance or
        /// thread. For example, setting "abc" makes ALL start with "EXEC abc.All".
        /// </summary>
        public static string SysDataSP { private get; set; } = "syDataOne";
        /// <summary>
        /// Builds the command that returns all the records associated to the session data
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user ID is appended unquoted, while the session ID goes through
            // SingleQuotesExceptNull and the search text through Utils.valNull. The numbers use
            // invariant culture, so with the defaults the string ends ", @PageNo = 1, @PageSize =
            // 25" whatever the thread culture.
            return "EXEC " + SysDataSP + ".All" +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchText = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the command that returns the first record
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Takes the same session and search parameters as ALL, but sends the given id as @ID
            // in place of the paging values.
            return "EXEC " + SysDataSP + ".RowFirst" +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchText = " + Utils.valNull(search) +
                ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the command that returns the last record
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".RowLast" +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchText = " + Utils.valNull(search) +
                ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the command that returns the record before the ID passed as parameter
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Previous and next navigation pass the current record's id so the procedure can step
            // from it within the same search text.
            return "EXEC " + SysDataSP + ".RowPrevious" +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchText = " + Utils.valNull(search) +
                ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the command that returns the record after the ID passed as parameter
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".RowNext" +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchText = " + Utils.valNull(search) +
                ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        public override string ToString()
        {
            // Traced for EntryID 5 and JobFK 3: "/?EntryID=5&JobFK=3&...&/" first has every "?"
            // turned into "&", giving "/&EntryID=5...". The "/?" replace then finds nothing, and
            // "/&" becomes "?", producing "?EntryID=5&JobFK=3&...&/". Any "?" inside Notes or
            // Reference is also turned into "&".
            return ToStringUrlParameters().Replace("?", "&").Replace("/?", "?").Replace("/&", "?");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default. A nested part "JobJobFK=/?EntryID=3&...&//&" becomes
            // "JobJobFK=?EntryID=3&...&/?" after the same replaces, so each nested block opens
            // with "?" and the next field follows "/?". Afterwards, "%20" and "%2C" sequences in
            // the text are turned back into a space and a comma.
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("/?", "?").Replace("/&", "?")
            .Replace("%20", " ")
            .Replace("%2C", ",");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A field is skipped when it is unset: non-nullable keys below 1, nullables without a
            // value, null or empty strings, and an Amount of zero. TransDate, IsDeleted and
            // SysRowVersion are always written. With withParents, a set key is replaced by its
            // parent's own string followed by "/&". Reading that parent may run a database query.
            // Dates and decimals use the current culture's ToString.
            return "/?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (JobFK < 1 ? "" : withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "/&" : "JobFK=" + JobFK.ToString() + "&")
            + (ClearancePortFK < 1 ? "" : withParents ? "AddressLocationClearancePortFK=" + AddressLocationClearancePortFK.ToStringUrlParameters(withParents) + "/&" : "ClearancePortFK=" + ClearancePortFK.ToString() + "&")
            + (ClearingAgent < 1 ? "" : withParents ? "CustomerClearingAgent=" + CustomerClearingAgent.ToStringUrlParameters(withParents) + "/&" : "ClearingAgent=" + ClearingAgent.ToString() + "&")
            + (!GoodsWeightKg.HasValue ? "" : "GoodsWeightKg=" + GoodsWeightKg.ToString() + "&")
            + (!GoodsValue.HasValue ? "" : "GoodsValue=" + GoodsValue.ToString() + "&")
            + (!GoodsCurrencyFK.HasValue ? "" : withParents ? "CurrencyGoodsCurrencyFK=" + CurrencyGoodsCurrencyFK.ToStringUrlParameters(withParents) + "/&" : "GoodsCurrencyFK=" + GoodsCurrencyFK.ToString() + "&")
            + (ShippedFrom < 1 ? "" : withParents ? "AddressTownShippedFrom=" + AddressTownShippedFrom.ToStringUrlParameters(withParents) + "/&" : "ShippedFrom=" + ShippedFrom.ToString() + "&")
            + (Amount == 0 ? "" : "Amount=" + Amount.ToString() + "&")
            + (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "/&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
            + "TransDate=" + TransDate.ToString() + "&"
            + (string.IsNullOrEmpty(Reference) ? "" : "Reference=" + Reference + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (!GoodsReceivedNotesFK.HasValue ? "" : withParents ? "GoodsReceivedNotesGoodsReceivedNotesFK=" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "/&" : "GoodsReceivedNotesFK=" + GoodsReceivedNotesFK.ToString() + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + (!CostAllocation.HasValue ? "" : withParents ? "JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "/&" : "CostAllocation=" + CostAllocation.ToString() + "&")
            + (!ItemCount.HasValue ? "" : "ItemCount=" + ItemCount.ToString() + "&")
            + "/";
        }
        public string ToStringUrl()
        {
            // Removes every "?", "/" and "&", including any inside values, so the fields run
            // together, for example "EntryID=5JobFK=3TransDate=...".
            return ToStringUrlParameters().Replace("?", "").Replace("/", "").Replace("&", "");
        }
        #region FK Parents
        /// <summary>
        /// Null here means either not yet loaded or not found. A key whose row doesn't exist is
        /// therefore queried again on every read.
        /// </summary>
        private Job _jobJobFK = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("JobFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                // JobFK is a non-nullable int, so a value below 1 returns null without a query.
                // Otherwise the first read takes the first row DTO.Job_X returns for that EntryID.
                // The cache is not tied to the key: changing JobFK after a read leaves the earlier
                // Job in place.
                return JobFK < 1 ? null : _jobJobFK != null ? _jobJobFK : _jobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault();
            }
        }
        private AddressLocation _addressLocationClearancePortFK = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ClearancePortFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceClearancePortFKs")]
        public virtual AddressLocation AddressLocationClearancePortFK
        {
            get
            {
                // Same pattern as the job parent: a ClearancePortFK below 1 yields null, and
                // otherwise the first matching tbAddressLocation row is loaded once.
                return ClearancePortFK < 1 ? null : _addressLocationClearancePortFK != null ? _addressLocationClearancePortFK : _addressLocationClearancePortFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + ClearancePortFK.ToString()).FirstOrDefault();
            }
        }
        private Customer _customerClearingAgent = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ClearingAgent")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceClearingAgents")]
        public virtual Customer CustomerClearingAgent
        {
            get
            {
                // The explicit null test is needed because a lifted comparison with null is false.
                // Without it, a null ClearingAgent would pass the "< 1" check and go on to the
                // query.
                return ClearingAgent == null || ClearingAgent < 1 ? null : _customerClearingAgent != null ? _customerClearingAgent : _customerClearingAgent = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ClearingAgent.ToString()).FirstOrDefault();
            }
        }
        private Currency _currencyGoodsCurrencyFK = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("GoodsCurrencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceGoodsCurrencyFKs")]
        public virtual Currency CurrencyGoodsCurrencyFK
        {
            get
            {
                // Only HasValue is checked here, so a GoodsCurrencyFK of 0 or below still runs the
                // query, unlike the non-nullable keys.
                return !GoodsCurrencyFK.HasValue ? null : _currencyGoodsCurrencyFK != null ? _currencyGoodsCurrencyFK : _currencyGoodsCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + GoodsCurrencyFK.ToString()).FirstOrDefault();
            }
        }
        private AddressTown _addressTownShippedFrom = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ShippedFrom")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceShippedFroms")]
        public virtual AddressTown AddressTownShippedFrom
        {
            get
            {
                // ShippedFrom is a non-nullable int, so the "< 1" check alone decides whether
                // tbAddressTown is queried.
                return ShippedFrom < 1 ? null : _addressTownShippedFrom != null ? _addressTownShippedFrom : _addressTownShippedFrom = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + ShippedFrom.ToString()).FirstOrDefault();
            }
        }
        private Currency _currencyCurrencyFK = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Uses its own cache field, separate from the goods currency, so the two currency
                // parents load and cache independently even when the keys are equal.
                return !CurrencyFK.HasValue ? null : _currencyCurrencyFK != null ? _currencyCurrencyFK : _currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
            }
        }
        private GoodsReceivedNotes _goodsReceivedNotesGoodsReceivedNotesFK = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("GoodsReceivedNotesFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            get
            {
                // Like the other nullable keys, only HasValue gates the query on
                // tbGoodsReceivedNotes.
                return !GoodsReceivedNotesFK.HasValue ? null : _goodsReceivedNotesGoodsReceivedNotesFK != null ? _goodsReceivedNotesGoodsReceivedNotesFK : _goodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID=" + GoodsReceivedNotesFK.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// A second Job parent with its own cache, keyed by CostAllocation rather than JobFK, so it
        /// can hold a different job from JobJobFK.
        /// </summary>
        private Job _jobCostAllocation = null;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CostAllocation")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobCustomsClearanceCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get
            {
                // As with the other nullable keys, any value, including zero, triggers the tbJob
                // query on the first read.
                return !CostAllocation.HasValue ? null : _jobCostAllocation != null ? _jobCostAllocation : _jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation.ToString()).FirstOrDefault();
            }
        }
        #endregion
        /// <summary>
        /// Non-nullable, so an Amount of zero is indistinguishable from unset and is left out of
        /// the parameter string.
        /// </summary>
        public decimal Amount { get; set; }
        public int ClearancePortFK { get; set; }
        public int? ClearingAgent { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// Zero or below counts as unsaved in the serializers, which then omit EntryID.
        /// </summary>
        public int EntryID { get; set; }
        public int? GoodsCurrencyFK { get; set; }
        public int? GoodsReceivedNotesFK { get; set; }
        public decimal? GoodsValue { get; set; }
        /// <summary>
        /// Stored as a short, so a weight can hold at most 32767.
        /// </summary>
        public short? GoodsWeightKg { get; set; }
        /// <summary>
        /// Always written to the parameter string, as "True" or "False".
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? ItemCount { get; set; }
        public int JobFK { get; set; }
        public int? MarineServiceTypeFK { get; set; }
        public string Notes { get; set; }
        public string Reference { get; set; }
        public int ShippedFrom { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Non-nullable and always written, so a default TransDate appears as DateTime.MinValue's
        /// text.
        /// </summary>
        public DateTime TransDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
