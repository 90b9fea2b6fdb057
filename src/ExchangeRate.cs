using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;


#pragma warning disable CA1303 // Do not pass literals as localized parameters

namespace ErpWeb.Services.Models
{
    [Table("tbExchangeRate", Schema = "dbo")]
    public partial class ExchangeRate
	{
        #if REPEAT // built in ExchangeRate.tabMap.cs
        public int EntryID { get; set; }
        public int CurrencyFK { get; set; }
        public decimal EquivalentPerUSD { get; set; }
        public System.DateTime ExchangeDate { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public decimal? OpenMarketPerUSD { get; set; }
        #endif

        private Currency _currencyCurrencyFK;

        #if REPEAT // built in ExchangeRate.tabMap.cs
        public string _ModelName { get { return "ExchangeRate"; } }
        public string _TableName { get { return "tbExchangeRate"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbExchangeRate]"; } }
        #endif

        public override string ToString()
        {
            // Every '&' is removed here, so the parameters run together with no separator, and any
            // "%20" becomes a space. This suits display only and cannot be parsed back.
            return ToStringUrlParameters().Replace("[^0-9a-zA-Z&=/]", "").Replace("%20", " ").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
           // withParents defaults to true here, unlike ToStringUrlParameters, so the linked
           // currency's own parameter text is nested in. '=' becomes ':' and each space is
           // prefixed with "@@". For example, "&EntryID=5" becomes "&EntryID:5".
           return ToStringUrlParameters(withParents).Replace("[^0-9a-zA-Z&=/]", "").Replace("%20", " ").Replace("?&", "").Replace("=", ":").Replace(" ", "@@ ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Values below 1 are left out, as are null or empty ones. An EquivalentPerUSD of 0.85
            // is therefore omitted. ExchangeDate, IsDeleted and SysRowVersion are always written.
            // Dates and decimals use the current culture's format. With withParents set, the
            // currency part ends with a trailing space.
            return
             ((true) ? "" : "") +
			(EntryID == null || EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
			(CurrencyFK == null || CurrencyFK < 1 ? "" : "" + (withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + " " : "&CurrencyFK=" + CurrencyFK.ToString() + "") + "") +
			(EquivalentPerUSD == null || EquivalentPerUSD == 0 ? "" : "&EquivalentPerUSD=" + EquivalentPerUSD.ToString() + "") +
			 "&ExchangeDate=" + ExchangeDate.ToString()  +
			(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
			(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
			(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
			(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
			 "&IsDeleted=" + IsDeleted.ToString() + 
			 "&SysRowVersion=" + SysRowVersion.ToString() + 
			(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
			(OpenMarketPerUSD == null ? "" : "&OpenMarketPerUSD=" + OpenMarketPerUSD.ToString() + "") +
			 "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

		#if REPEAT // built in ExchangeRate.tabMap.cs
		[ForeignKey("CurrencyFK")]
        [InverseProperty("ExchangeRateCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK < 1 ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("|:" + CurrencyFK.ToString()).FirstOrDefault()); } }
		#endif

        /// <summary>
        /// Every request carries the session user and session id. Page numbers use the invariant
        /// culture, so they format the same under any UI culture. The search text goes through
        /// valNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Constants.LocalAPIURL + SysDataSP + "/ALL" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&PageNo="+ pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize="+ pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// id is the current row the navigation starts from. Pass the same search text that was
        /// used for the list so the move stays within the filtered rows.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Constants.LocalAPIURL + SysDataSP + "/RowFirst" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowLast(int id, string search = "")
        {
            return Constants.LocalAPIURL + SysDataSP + "/RowLast" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return Constants.LocalAPIURL + SysDataSP + "/RowPrevious" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowNext(int id, string search = "")
        {
            return Constants.LocalAPIURL + SysDataSP + "/RowNext" + "?UID=" + GetSessionValue(Sessions.UserEntryID) + "&SID=" + GetSessionValue(Sessions.SessionID) + "&Ftx=" + HttpUtility.UrlEncode(valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }
    }
}
