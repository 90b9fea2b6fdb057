using System;
using System.Linq;
using System.Globalization;

using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in StockSharesPricingHistory.Mapped.cs
	[Table("tbStockSharesPricingHistory", Schema = "dbo")]
	#endif
	public partial class StockSharesPricingHistory
	{

		#region "  members  "

		#if REPEAT // built in StockSharesPricingHistory.Mapped.cs
		public string _ModelName { get { return @"StockSharesPricingHistory"; } }
		public string _TableName { get { return @"tbStockSharesPricingHistory"; } }
		public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbStockSharesPricingHistory]"; } }
		#endif

		StockShares _StockSharesStockSharesFK;



		#endregion "  members  "



        #region "  --Secuence--  "

        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public override string ToString()
        {
            return 
                ToStringUrlParameters(false)
                .Replace(@"ErpWeb.Services.Models.", "")
                .Replace(@"&StockSharesStockSharesFK=null", "")
                .Replace(@"&undefined", "");
        }
        #endif

        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents)
                .Replace(@"ErpWeb.Services.Models.", "")
                .Replace(@"&StockSharesStockSharesFK=null", "")
                .Replace(@"&=", "\":\"")
                .Replace(@"=", "\":")
                .Replace(@"&", ",\"");
        }
        #endif

        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "EntryID=undefined" : "EntryID=" + EntryID.ToString() + "")
                + (StockSharesFK >= 1 ? (!withParents ? "&StockSharesFK=" + StockSharesFK + "" : "&StockSharesStockSharesFK=" + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "") : "")
                + (QuotedPrice == 0 ? "&QuotedPrice=undefined" : "&QuotedPrice=" + QuotedPrice + "")
                + "&QuoteDate=" + QuoteDate.ToString() + ""
                + (String.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + "")
                + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy + "")
                + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn + "")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy + "")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (String.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
                + "&undefined";
        }
        #endif

        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(@"?", "")
                .Replace(@"&undefined", "")
                .Replace(@"&undefined", "");
        }
        #endif

        #endregion  "  --Secuence--  "




		#region " Foreign Keys from other tables: "
		//tbStockShares includes one or more tables: 
		//tbStockSharesPricingHistory

		[ForeignKey("StockSharesFK")]
		[InverseProperty("StockSharesPricingHistoryStockSharesFKs")]
		public virtual StockShares StockSharesStockSharesFK
		{
			get
			{
				return this.StockSharesFK < 1 
					? null
					: this._StockSharesStockSharesFK ?? (this._StockSharesStockSharesFK = DTO.StockShares_X("SELECT * FROM tbStockShares WHERE EntryID = " + StockSharesFK.ToString()).FirstOrDefault());
			}
		}

		#endregion " Foreign Keys from other tables: "
		

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return SysDataSP + @"StockSharesPricingHistory_SEARCH_SP "
				+ @"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ @", @Search = " + Utils.valNull(search)
				+ @", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
				+ @", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
			;
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return SysDataSP + @"StockSharesPricingHistory_SEARCH_SP "
				+ @"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ @", @Search = " + Utils.valNull(search)
				+ @", @RowID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return SysDataSP + @"StockSharesPricingHistory_SEARCH_SP "
				+ @"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ @", @Search = " + Utils.valNull(search)
				+ @", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return SysDataSP + @"StockSharesPricingHistory_SEARCH_SP "
				+ @"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ @", @Search = " + Utils.valNull(search)
				+ @", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return SysDataSP + @"StockSharesPricingHistory_SEARCH_SP "
				+ @"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ @", @Search = " + Utils.valNull(search)
				+ @", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}


    }
}
