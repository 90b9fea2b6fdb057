/*
 * Maps one row of the dbo.tbJobVehicleInsurance table to an object and builds text and
 * app-relative URLs from it. ToStringUrlParameters is the core serializer: ToString, ToStringJson
 * and ToStringUrl each call it and then rewrite its markers. Four navigation properties load
 * parent Job, VehicleInsurance and Currency rows on first access through DTO lookups, and cache
 * them per instance. The static URL builders and JobVehicleInsurance_Search.Search start each URL
 * with the SysDataSP name plus the session's user and session IDs, then add paging, row-navigation
 * or filter parameters.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJobVehicleInsurance", Schema = "dbo")]
    public class JobVehicleInsurance
    {
        public JobVehicleInsurance()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every static URL builder. The
        /// private getter means only code inside this class can read it, while any caller can
        /// replace it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "JobVehicleInsurance_X";

        #region Properties
        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int VehicleInsuranceFK { get; set; }
        public decimal Amount { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? CostAllocation { get; set; }
        public int? ItemCount { get; set; }
        /// <summary>
        /// Caches for the navigation properties, filled on first successful lookup. A lookup that
        /// finds no row leaves the field null, so the next access queries again.
        /// </summary>
        private Job _JobJobFK;
        private VehicleInsurance _VehicleInsuranceVehicleInsuranceFK;
        private Currency _CurrencyCurrencyFK;
        private Job _JobCostAllocation;
        public string _ModelName => "JobVehicleInsurance";
        public string _TableName => "tbJobVehicleInsurance";
        public string _SelectSQL => "JobVehicleInsurance_SELECT";
        /// <summary>
        /// Serializes without parents and drops every "&amp;", so pairs run together, as in "...
        /// EntryID=5TransDate=...". Quotes become apostrophes and the leading "?_" becomes a
        /// marker.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'").Replace("?_", "xO7").Replace("&", "");
        }
        /// <summary>
        /// Defaults to including parents, so reading it can trigger database lookups. Each "&amp;"
        /// becomes a space, and angle brackets are swapped for markers.
        /// </summary>
        public string ToStringJson(bool withParents = true) // Removes initial ? and to overcome RequestValidationMode = "2.0" (error A potentially dangerous Request.QueryString value)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?_", "xO7").Replace("&", " ").Replace("<", "xO2").Replace(">", "xO9");
        }
        /// <summary>
        /// Emits "name=value&amp;" only for set values: ints below 1, a zero Amount, null nullables
        /// and empty strings are skipped, while TransDate, IsDeleted and SysRowVersion are always
        /// written. Dates and Amount use the current culture's formatting. Example: EntryID 5 with
        /// every other optional field unset gives "?_
        /// EntryID=5&amp;TransDate=&lt;date&gt;&amp;IsDeleted=False&amp;SysRowVersion=0&amp;~".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, each set key embeds the parent's own full serialization,
            // recursing up through that parent's keys. The parent is dereferenced directly, so
            // every set key must resolve to an existing row.
            return (
                        "?_" + " " +
                        (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                        (JobFK < 1 ? "" : "JobFK=" + (withParents ? JobJobFK.ToStringUrlParameters(withParents) + "&" : JobFK + "&")) +
                        (VehicleInsuranceFK < 1 ? "" : "VehicleInsuranceFK=" + (withParents ? VehicleInsuranceVehicleInsuranceFK.ToStringUrlParameters(withParents) + "&" : VehicleInsuranceFK + "&")) +
                        (Amount == 0 ? "" : "Amount=" + Amount + "&") +
                        (!CurrencyFK.HasValue ? "" : "CurrencyFK=" + (withParents ? CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : CurrencyFK + "&")) +
                        "TransDate=" + TransDate + "&" +
                        (string.IsNullOrEmpty(Reference) ? "" : "Reference=" + Reference + "&") +
                        (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                        (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                        (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                        (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                        (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                        "IsDeleted=" + IsDeleted + "&" +
                        "SysRowVersion=" + SysRowVersion + "&" +
                        (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                        (!CostAllocation.HasValue ? "" : "CostAllocation=" + (withParents ? JobCostAllocation.ToStringUrlParameters(withParents) + "&" : CostAllocation + "&")) +
                        (!ItemCount.HasValue ? "" : "ItemCount=" + ItemCount + "&") +
                        "~"
                    );
        }
        /// <summary>
        /// Strips the "?_" prefix, the "~" end marker and all "&amp;". The space after "?_"
        /// survives, so the result starts with a space, as in " EntryID=5TransDate=...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?_", "").Replace("~", "").Replace("&", "");
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Returns null without querying when JobFK is below 1. Otherwise it runs a SELECT by
        /// EntryID on first access and keeps the result. Changing JobFK later does not clear the
        /// cached parent.
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("JobVehicleInsuranceJobFKs")]
        public virtual Job JobJobFK { get { return JobFK < 1 ? null : _JobJobFK ?? (_JobJobFK = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID={JobFK}").FirstOrDefault()); } }

        /// <summary>
        /// Same lazy pattern as JobJobFK, keyed on VehicleInsuranceFK being at least 1.
        /// </summary>
        [InverseProperty("JobVehicleInsuranceVehicleInsuranceFKs")]
        [ForeignKey("VehicleInsuranceFK")]
        public virtual VehicleInsurance VehicleInsuranceVehicleInsuranceFK { get { return VehicleInsuranceFK < 1 ? null : _VehicleInsuranceVehicleInsuranceFK ?? (_VehicleInsuranceVehicleInsuranceFK = DTO.VehicleInsurance_X($"SELECT * FROM tbVehicleInsurance WHERE EntryID={VehicleInsuranceFK}").FirstOrDefault()); } }

        /// <summary>
        /// Keyed on CurrencyFK having a value, so a stored 0 still triggers a lookup, unlike the
        /// int keys, which must be at least 1.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobVehicleInsuranceCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return !CurrencyFK.HasValue ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X($"SELECT * FROM tbCurrency WHERE EntryID={CurrencyFK}").FirstOrDefault()); } }

        /// <summary>
        /// A second Job parent, distinct from JobJobFK, loaded from CostAllocation with the same
        /// has-value rule and its own cache field.
        /// </summary>
        [InverseProperty("JobVehicleInsuranceCostAllocations")]
        [ForeignKey("CostAllocation")]
        public virtual Job JobCostAllocation { get { return !CostAllocation.HasValue ? null : _JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID={CostAllocation}").FirstOrDefault()); } }
        #endregion

        #region Virtual(SearchURL)            
        /// <summary>
        /// Builds
        /// "~/&lt;SysDataSP&gt;?UserFK=..&amp;Sessionid=..&amp;_Search=..&amp;_pageNo=..&amp;_pageSize=..".
        /// Only the search text is URL-escaped. The session values are inserted as returned. The
        /// page numbers use invariant culture, so defaults give "&amp;_pageNo=1&amp;_pageSize=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "~/" + SysDataSP +
                        "?UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID) +
                        "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                        "&_pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                        "&_pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this prefix of session IDs and escaped
        /// search text. They differ only in the final parameter name that carries the given id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "~/" + SysDataSP +
                        "?UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID) +
                        "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                    "&_rowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "~/" + SysDataSP +
                       "?UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                       "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID) +
                       "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                   "&_rowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "~/" + SysDataSP +
                        "?UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID) +
                        "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                    "&_rowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "~/" + SysDataSP +
                        "?UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID) +
                        "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                    "&_rowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobVehicleInsurance_Search
    {
        public JobVehicleInsurance_Search()
        {
        }

        /// <summary>
        /// Instance copy of the data-source name. The Bind attribute on the class excludes it from
        /// MVC model binding, so request values cannot set it.
        /// </summary>
        public string SysDataSP { private get; set; } = "JobVehicleInsurance_X";

        #region Properties
        /// <summary>
        /// Each filterable column has a _1 and a _2 slot. Both slots are nullable so that an unset
        /// slot can be left out of the URL.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? VehicleInsuranceFK_1 { get; set; }
        public int? VehicleInsuranceFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_1 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? CostAllocation_1 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_1 { get; set; }
        public int? ItemCount_2 { get; set; }
        #endregion

        #region Virtual(SearchURL)            
        /// <summary>
        /// Appends "&amp;Name=value" only for slots that hold a value. Numeric slots go through
        /// Utils.valNull with true, and Amount is formatted in invariant culture. Dates go through
        /// Utils.ToDateString. Reference_1 and Notes_1 are emitted whenever they are non-null and
        /// are URL-escaped, while Reference_2 and Notes_2 are never emitted.
        /// </summary>
        public string Search()
        {
            return "~/" + SysDataSP +
                        "?UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID) +
                        (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                        (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (!JobFK_1.HasValue ? "" : "&JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true)) +
                        (!JobFK_2.HasValue ? "" : "&JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)) +
                        (!VehicleInsuranceFK_1.HasValue ? "" : "&VehicleInsuranceFK_1=" + Utils.valNull(VehicleInsuranceFK_1.ToString(), true)) +
                        (!VehicleInsuranceFK_2.HasValue ? "" : "&VehicleInsuranceFK_2=" + Utils.valNull(VehicleInsuranceFK_2.ToString(), true)) +
                        (!Amount_1.HasValue ? "" : "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (!Amount_2.HasValue ? "" : "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (!CurrencyFK_1.HasValue ? "" : "&CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
                        (!CurrencyFK_2.HasValue ? "" : "&CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
                        (!TransDate_1.HasValue ? "" : "&TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))) +
                        (!TransDate_2.HasValue ? "" : "&TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))) +
                        (Reference_1 == null ? "" : "&Reference_1=" + System.Uri.EscapeDataString(Utils.valNull(Reference_1, false))) +
                        (Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false))) +
                        (!CostAllocation_1.HasValue ? "" : "&CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true)) +
                        (!CostAllocation_2.HasValue ? "" : "&CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true)) +
                        (!ItemCount_1.HasValue ? "" : "&ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true)) +
                        (!ItemCount_2.HasValue ? "" : "&ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true))
            ;
        }
        #endregion
    }
}
