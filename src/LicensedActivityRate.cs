/*
 * Holds one licensed-activity rate row: its fee, fee frequency and date range, its audit columns,
 * and keys to an activity type, currency, revenue, posting chart and issuing corporate. Static
 * helpers build exec strings for the shared data procedure named in SysDataSP. Every such string
 * carries the same object name and the session's user and session id, and fetches either a page of
 * rows or the first, last, previous or next row relative to an entry id. ToStringUrlParameters is
 * the single serializer, and ToString, ToStringJson and ToStringUrl are string rewrites of its
 * output. The parent properties load each referenced row on first read through DTO query helpers
 * and keep it for later reads.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Globalization;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;


    [Table("tbLicensedActivityRate", Schema = "dbo")]
    public class LicensedActivityRate
    {
        /// <summary>
        /// The database fills this on insert; the serializers treat a value below 1 as a row not
        /// yet saved and then write no EntryID pair.
        /// </summary>
        [Display(Name = "Id")][Key][DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Licensed Activity Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("LicensedActivityTypeLicensedActivityTypeFK")]
        [Required]
        public int LicensedActivityTypeFK { get; set; }

        /// <summary>
        /// A fee of exactly 0 is left out of ToStringUrlParameters, so a zero fee and an unset one
        /// serialize the same way.
        /// </summary>
        [Display(Name = "License Fee")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        public decimal LicenseFee { get; set; }

        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Display(Name = "Fee Frequency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int FeeFrequencyFK { get; set; }

        [Display(Name = "Start Date")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public System.DateTime StartDate { get; set; }

        [Display(Name = "End Date")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate { get; set; }

        [Display(Name = "Revenue")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int RevenueFK { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "License Issuer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseIssuerFK { get; set; }

        /// <summary>
        /// Static, so one assignment changes the procedure name for every query string built
        /// afterwards; the private getter means only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "erp.pr_data";
        public string _ModelName { get { return "LicensedActivityRate"; } }
        public string _TableName { get { return "erp.tbLicensedActivityRate"; } }
        public string _SelectSQL { get { return "SELECT * FROM erp.tbLicensedActivityRate /**join**/ /**where**/ /**orderby**/ /**pagination**/"; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + @" @osm='row', @lo='erp.tbLicensedActivityRate', @ouid=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @page_no=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @page_size=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {            
            return "exec " + SysDataSP + @" @osm='row', @lo='erp.tbLicensedActivityRate', @ouid=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @page_no=" + 1.ToString(CultureInfo.InvariantCulture) + ", @entry_id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + @" @osm='row', @lo='erp.tbLicensedActivityRate', @ouid=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @page_no=" + 999999999.ToString(CultureInfo.InvariantCulture) + ", @entry_id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + @" @osm='row', @lo='erp.tbLicensedActivityRate', @ouid=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pn_offset=-1, @entry_id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + @" @osm='row', @lo='erp.tbLicensedActivityRate', @ouid=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pn_offset=1, @entry_id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For EntryID 5 the parameters string starts "?EntryID=5&amp;", so stripping "?EntryID=",
        /// the end marker and every "&amp;" gives "5LicensedActivityTypeFK=3LicenseFee=10..." with
        /// no separators. When EntryID is below 1 the string starts "?&amp;", the prefix is not
        /// found, and the leading "?" stays.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?EntryID=", "").Replace("ToStringUrlParameters()", "").Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so each key pair is replaced by the parent's
        /// serialized form. Each "&amp;" becomes "\",\"" and each "=" becomes "\":\"", so
        /// "5&amp;LicenseFee=10&amp;" turns into 5\",\"LicenseFee\":\"10\",\" with no outer braces.
        /// The "\"null\"" replacement runs before these rewrites.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?EntryID=", "").Replace("ToStringUrlParameters()", "").Replace("\"null\"", "null").Replace("&", "\",\"").Replace("=", "\":\"");
        }
        /// <summary>
        /// Builds "?key=value&amp;...ToStringUrlParameters()", where the trailing marker text lets
        /// the other serializers find and strip the end. Non-nullable keys below 1 and null
        /// nullable keys are omitted, while null dates, null audit fields and an empty SysRef still
        /// emit "Name=&amp;". Dates and the fee use the current culture's default format. With
        /// withParents, a key pair becomes the parent's own ToStringUrlParameters output, which
        /// reads the lazy parent properties, so each set key needs a matching row.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "&")
                + (LicensedActivityTypeFK < 1 ? "" : withParents ? "LicensedActivityTypeLicensedActivityTypeFK=" + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + "&" : "LicensedActivityTypeFK=" + LicensedActivityTypeFK.ToString() + "&")
                + (LicenseFee == 0 ? "" : "LicenseFee=" + LicenseFee.ToString() + "&")
                + (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
                + (FeeFrequencyFK < 1 ? "" : withParents ? "FrequencyFeeFrequencyFK=" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + "&" : "FeeFrequencyFK=" + FeeFrequencyFK.ToString() + "&")
                + "StartDate=" + StartDate.ToString() + "&"
                + (!EndDate.HasValue ? "EndDate=&" : "EndDate=" + EndDate.ToString() + "&")
                + (RevenueFK < 1 ? "" : withParents ? "RevenueRevenueFK=" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "&" : "RevenueFK=" + RevenueFK.ToString() + "&")
                + (!PostingChartFK.HasValue ? "" : withParents ? "PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&")
                + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                + (!LicenseIssuerFK.HasValue ? "" : withParents ? "CorporateLicenseIssuerFK=" + CorporateLicenseIssuerFK.ToStringUrlParameters(withParents) + "&" : "LicenseIssuerFK=" + LicenseIssuerFK.ToString() + "&")
            + "ToStringUrlParameters()"
            ;
        }
        /// <summary>
        /// Unlike ToString, this strips only "?", so the "EntryID=" label stays: EntryID 5 gives
        /// "EntryID=5LicensedActivityTypeFK=3...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("ToStringUrlParameters()", "").Replace("&", "");
        }


        #region Mapped Fields

        /// <summary>
        /// Backing cache for the lazy parent below; a lookup that finds no row leaves it null, so
        /// the next read queries again.
        /// </summary>
        LicensedActivityType licensedActivityTypeLicensedActivityTypeFK;
        [ForeignKey("LicensedActivityTypeFK")]
        [InverseProperty("LicensedActivityRateLicensedActivityTypeFKs")]
        public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK
        {
            get
            {
                // A key below 1 means no parent and returns null without a query. Otherwise the
                // first read runs the select through DTO and stores the first row, and later reads
                // return that stored object even if LicensedActivityTypeFK changes afterwards.
                if (LicensedActivityTypeFK < 1) return null;
                else if (licensedActivityTypeLicensedActivityTypeFK == null) return licensedActivityTypeLicensedActivityTypeFK = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID=" + LicensedActivityTypeFK.ToString()).FirstOrDefault();
                else return licensedActivityTypeLicensedActivityTypeFK;
            }
        }

        Currency currencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("LicensedActivityRateCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Nullable keys test for null rather than below 1, so a CurrencyFK of 0 still runs
                // a query for EntryID=0; caching otherwise works as for the activity type.
                if (CurrencyFK == null) return null;
                else if (currencyCurrencyFK == null) return currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
                else return currencyCurrencyFK;
            }
        }

        Frequency frequencyFeeFrequencyFK;
        [ForeignKey("FeeFrequencyFK")]
        [InverseProperty("LicensedActivityRateFeeFrequencyFKs")]
        public virtual Frequency FrequencyFeeFrequencyFK
        {
            get
            {
                // Same pattern as the activity type: a key below 1 means no frequency; otherwise
                // the row is queried on first read and kept.
                if (FeeFrequencyFK < 1) return null;
                else if (frequencyFeeFrequencyFK == null) return frequencyFeeFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FeeFrequencyFK.ToString()).FirstOrDefault();
                else return frequencyFeeFrequencyFK;
            }
        }

        Revenue revenueRevenueFK;
        [ForeignKey("RevenueFK")]
        [InverseProperty("LicensedActivityRateRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                // A RevenueFK below 1 returns null; otherwise the tbRevenue row is queried once
                // and then reused from the cache.
                if (RevenueFK < 1) return null;
                else if (revenueRevenueFK == null) return revenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID=" + RevenueFK.ToString()).FirstOrDefault();
                else return revenueRevenueFK;
            }
        }

        PostingChart postingChartPostingChartFK;
        [ForeignKey("PostingChartFK")]
        [InverseProperty("LicensedActivityRatePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // A null key returns null; a set key is looked up once in tbPostingChart and the
                // row is kept.
                if (PostingChartFK == null) return null;
                else if (postingChartPostingChartFK == null) return postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault();
                else return postingChartPostingChartFK;
            }
        }

        Corporate corporateLicenseIssuerFK;
        [ForeignKey("LicenseIssuerFK")]
        [InverseProperty("LicensedActivityRateLicenseIssuerFKs")]
        public virtual Corporate CorporateLicenseIssuerFK
        {
            get
            {
                // LicenseIssuerFK resolves against tbCorporate, with the same null check and
                // one-time cached lookup as the other nullable keys.
                if (LicenseIssuerFK == null) return null;
                else if (corporateLicenseIssuerFK == null) return corporateLicenseIssuerFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + LicenseIssuerFK.ToString()).FirstOrDefault();
                else return corporateLicenseIssuerFK;
            }
        }



        #endregion
    }
}
