using System.Linq;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///StockShares - StockShares class.
    /// </summary>
    [Table("tbStockShares", Schema = "dbo")]
    public partial class StockShares
    {
        //primary key
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int EntryID { get; set; }

        //others
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int QuotedCompany { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int SecurityTpeFK { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SecurityName { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SecuritySymbol { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? ExchangeFK { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateIssued { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? MaturityDate { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public decimal? Coupon { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? CreatedBy { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? CreatedOn { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? UpdatedBy { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? UpdatedOn { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDeleted { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public long SysRowVersion { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SysRef { get; set; }

        private static string spEntityName = "SecurityTpe";

        public string _ModelName { get { return "StockShares"; } }

        //table name
        public string _TableName { get { return "tbStockShares"; } }

        //Select Query
        public string _SelectSQL { get { return "SELECT [tbStockShares].[EntryID],[tbStockShares].[QuotedCompany],[tbStockShares].[SecurityTpeFK],[tbStockShares].[SecurityName],[tbStockShares].[SecuritySymbol],[tbStockShares].[ExchangeFK],[tbStockShares].[DateIssued],[tbStockShares].[MaturityDate],[tbStockShares].[Coupon],[tbStockShares].[CreatedBy],[tbStockShares].[CreatedOn],[tbStockShares].[UpdatedBy],[tbStockShares].[UpdatedOn],[tbStockShares].[IsDeleted],[tbStockShares].[SysRowVersion],[tbStockShares].SysRef FROM [dbo].[tbStockShares]"; } }
        //Overided ToString method
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("[", "\"").Replace("]", "\"").Replace("\"\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("[", "\"").Replace("]", "\"").Replace("=", "\": \"").Replace("&", "\", \"").Replace("\"childRows\"", "childRows");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "[EntryID]=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + (this.QuotedCompany < 1 ? "" : withParents ? "&[QuotedCompany]=" + this.CorporateQuotedCompany.ToStringUrlParameters(withParents) + "&" : "&[QuotedCompany]=" + this.QuotedCompany.ToString()) + (this.SecurityTpeFK < 1 ? "" : withParents ? "&[SecurityTpeFK]=" + this.SecurityTpeSecurityTpeFK.ToStringUrlParameters(withParents) + "&" : "&[SecurityTpeFK]=" + this.SecurityTpeFK.ToString()) + "&[SecurityName]=" + (string.IsNullOrEmpty(this.SecurityName) ? "" : this.SecurityName) + "&[SecuritySymbol]=" + (string.IsNullOrEmpty(this.SecuritySymbol) ? "" : this.SecuritySymbol) + (this.ExchangeFK == null ? "" : withParents ? "&[ExchangeFK]=" + this.CorporateExchangeFK.ToStringUrlParameters(withParents) + "&" : "&[ExchangeFK]=" + this.ExchangeFK.ToString()) + "&[DateIssued]=" + (this.DateIssued == null ? "" : this.DateIssued.ToString()) + "&[MaturityDate]=" + (this.MaturityDate == null ? "" : this.MaturityDate.ToString()) + "&[Coupon]=" + (this.Coupon == null ? "" : this.Coupon.ToString()) + "&[CreatedBy]=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString()) + "&[CreatedOn]=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString()) + "&[UpdatedBy]=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString()) + "&[UpdatedOn]=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString()) + "&[IsDeleted]=" + this.IsDeleted + "&[SysRowVersion]=" + this.SysRowVersion + "&SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace("&", "");
        }

        // 1-M relations

        public virtual async Task<ICollection<StockSharesBonus>> StockSharesBonusStockSharesFKs(string sqlFilter = "")
        {
            return (DTO.StockSharesBonus_X("SELECT * FROM tbStockSharesBonus WHERE [StockSharesFK]=" + EntryID + sqlFilter + " ORDER BY [tbStockSharesBonus].[EntryID]"));
        }

        public virtual async Task<ICollection<StockSharesDividend>> StockSharesDividendStockSharesFKs(string sqlFilter = "")
        {
            return (DTO.StockSharesDividend_X("SELECT * FROM tbStockSharesDividend WHERE [StockSharesFK]=" + EntryID + sqlFilter + " ORDER BY [tbStockSharesDividend].[EntryID]"));
        }

        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingStockSharesFKs(string sqlFilter = "")
        {
            return (DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE [StockSharesFK]=" + EntryID + sqlFilter + " ORDER BY [tbStockSharesHolding].[EntryID]"));
        }

        public virtual async Task<ICollection<StockSharesPricingHistory>> StockSharesPricingHistoryStockSharesFKs(string sqlFilter = "")
        {
            return (DTO.StockSharesPricingHistory_X("SELECT * FROM tbStockSharesPricingHistory WHERE [StockSharesFK]=" + EntryID + sqlFilter + " ORDER BY [tbStockSharesPricingHistory].[EntryID]"));
        }

        public virtual async Task<ICollection<StockSharesRegistrar>> StockSharesRegistrarStockSharesFKs(string sqlFilter = "")
        {
            return (DTO.StockSharesRegistrar_X("SELECT * FROM tbStockSharesRegistrar WHERE [StockSharesFK]=" + EntryID + sqlFilter + " ORDER BY [tbStockSharesRegistrar].[EntryID]"));
        }

        public virtual async Task<ICollection<StockSharesSplit>> StockSharesSplitStockSharesFKs(string sqlFilter = "")
        {
            return (DTO.StockSharesSplit_X("SELECT * FROM tbStockSharesSplit WHERE [StockSharesFK]=" + EntryID + sqlFilter + " ORDER BY [tbStockSharesSplit].[EntryID]"));
        }

        // M-1 relations

        [ForeignKey("QuotedCompany")]
        [InverseProperty("StockSharesQuotedCompanys")]
        public virtual Corporate CorporateQuotedCompany
        {
            get
            {
                return QuotedCompany < 1 ? null : field_CorporateQuotedCompany ?? (field_CorporateQuotedCompany = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE [EntryID]=" + QuotedCompany).FirstOrDefault());
            }
        }
        private Corporate field_CorporateQuotedCompany;

        [ForeignKey("SecurityTpeFK")]
        [InverseProperty("StockSharesSecurityTpeFKs")]
        public virtual SecurityTpe SecurityTpeSecurityTpeFK
        {
            get
            {
                return SecurityTpeFK < 1 ? null : field_SecurityTpeSecurityTpeFK ?? (field_SecurityTpeSecurityTpeFK = DTO.SecurityTpe_X("SELECT * FROM tbSecurityTpe WHERE [EntryID]=" + SecurityTpeFK).FirstOrDefault());
            }
        }
        private SecurityTpe field_SecurityTpeSecurityTpeFK;
        [ForeignKey("ExchangeFK")]
        [InverseProperty("StockSharesExchangeFKs")]
        public virtual Corporate CorporateExchangeFK
        {
            get
            {
                return ExchangeFK == null ? null : field_CorporateExchangeFK ?? (field_CorporateExchangeFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE [EntryID]=" + ExchangeFK).FirstOrDefault());
            }
        }
        private Corporate field_CorporateExchangeFK;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM [" + SysDataSP + "_ALL" + "]('[{\"ID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SID\":" + Utils.GetSessionValue(Sessions.SessionID) + ",\"EntityName\":\"" + Utils.ReplaceQuote(search) + "\",\"CurrentPage\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"PageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}]')";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM [" + SysDataSP + "_ALL" + "]('[{\"ID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SID\":" + Utils.GetSessionValue(Sessions.SessionID) + ",\"EntityName\":\"" + Utils.ReplaceQuote(search) + "\",\"FirstRow\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}]')";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM [" + SysDataSP + "_ALL" + "]('[{\"ID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SID\":" + Utils.GetSessionValue(Sessions.SessionID) + ",\"EntityName\":\"" + Utils.ReplaceQuote(search) + "\",\"LastRow\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}]')";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM [" + SysDataSP + "_ALL" + "]('[{\"ID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SID\":" + Utils.GetSessionValue(Sessions.SessionID) + ",\"EntityName\":\"" + Utils.ReplaceQuote(search) + "\",\"PreviousRow\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}]')";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM [" + SysDataSP + "_ALL" + "]('[{\"ID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SID\":" + Utils.GetSessionValue(Sessions.SessionID) + ",\"EntityName\":\"" + Utils.ReplaceQuote(search) + "\",\"NextRow\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}]')";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }


    /// <summary>
    ///StockShares_Search - StockShares_Search class.
    /// </summary>
    public partial class StockShares_Search
    {

        #if REPEAT // built in StockShares_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? EntryID_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? EntryID_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? QuotedCompany_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? QuotedCompany_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? SecurityTpeFK_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? SecurityTpeFK_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SecurityName_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SecurityName_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SecuritySymbol_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string SecuritySymbol_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? ExchangeFK_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? ExchangeFK_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateIssued_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? DateIssued_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? MaturityDate_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? MaturityDate_2 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public decimal? Coupon_1 { get; set; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public decimal? Coupon_2 { get; set; }
        #endif

        private string spEntityName = "SecurityTpe";

        public string Search()
        {

            string sqlSearch = "SELECT * FROM [" + SysDataSP + "_ALL" + "]('[{\"ID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SID\":" + Utils.GetSessionValue(Sessions.SessionID) + "" +
            ((EntryID_1 != null) ? ",\"EntryID_1\":" + Utils.valNull(EntryID_1.ToString(), true) : "") + "" +
            ((EntryID_2 != null) ? ",\"EntryID_2\":" + Utils.valNull(EntryID_2.ToString(), true) : "") + "" +
            ((QuotedCompany_1 != null) ? ",\"QuotedCompany_1\":" + Utils.valNull(QuotedCompany_1.ToString(), true) : "") + "" +
            ((QuotedCompany_2 != null) ? ",\"QuotedCompany_2\":" + Utils.valNull(QuotedCompany_2.ToString(), true) : "") + "" +
            ((SecurityTpeFK_1 != null) ? ",\"SecurityTpeFK_1\":" + Utils.valNull(SecurityTpeFK_1.ToString(), true) : "") + "" +
            ((SecurityTpeFK_2 != null) ? ",\"SecurityTpeFK_2\":" + Utils.valNull(SecurityTpeFK_2.ToString(), true) : "") + "" +
            ((SecurityName_1 != null) ? ",\"SecurityName_1\":\"" + Utils.valNull(SecurityName_1, false) + "\"" : "") + "" +
            ((SecuritySymbol_1 != null) ? ",\"SecuritySymbol_1\":\"" + Utils.valNull(SecuritySymbol_1, false) + "\"" : "") + "" +
            ((ExchangeFK_1 != null) ? ",\"ExchangeFK_1\":" + Utils.valNull(ExchangeFK_1.ToString(), true) : "") + "" +
            ((ExchangeFK_2 != null) ? ",\"ExchangeFK_2\":" + Utils.valNull(ExchangeFK_2.ToString(), true) : "") + "" +
            ((DateIssued_1 != null) ? ",\"DateIssued_1\":\"" + Utils.valNull(Utils.ToDateString(DateIssued_1)) + "\"" : "") + "" +
            ((DateIssued_2 != null) ? ",\"DateIssued_2\":\"" + Utils.valNull(Utils.ToDateString(DateIssued_2)) + "\"" : "") + "" +
            ((MaturityDate_1 != null) ? ",\"MaturityDate_1\":\"" + Utils.valNull(Utils.ToDateString(MaturityDate_1)) + "\"" : "") + "" +
            ((MaturityDate_2 != null) ? ",\"MaturityDate_2\":\"" + Utils.valNull(Utils.ToDateString(MaturityDate_2)) + "\"" : "") + "" +
            ((Coupon_1 != null) ? ",\"Coupon_1\":" + Utils.valNull(Coupon_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + "" +
            ((Coupon_2 != null) ? ",\"Coupon_2\":" + Utils.valNull(Coupon_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            return sqlSearch;
        }
    }
}
