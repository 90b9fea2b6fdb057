using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models	 {
    [Table("tbVatFiling", Schema = "dbo")]
    public class VatFiling
    {
        private CustomerTaxAuthority customerTaxAuthorityCustomerTaxAuthorityFK;
        private Currency currencyCurrencyFK;
        private BillDetails billDetailsVatBillDetailsFK;
        private BillDetails billDetailsSalesTaxBillDetailsFK;
        private static string sysDataSP = "spVatFiling_SysData";

        public int EntryID { get; set; }
        public int CustomerTaxAuthorityFK { get; set; }
        public DateTime PeriodCoveredStart { get; set; }
        public DateTime PeriodCoveredEnd { get; set; }
        public DateTime FilingDate { get; set; }
        public int? CurrencyFK { get; set; }
        public decimal? VatInFromSales { get; set; }
        public decimal? VatOutFromPurchases { get; set; }
        public int? VatBillDetailsFK { get; set; }
        public int? SalesTaxBillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public static string SysDataSP
        {
            get
            {
                return sysDataSP;
            }
        }

        public string _ModelName
        {
            get
            {
                return "VatFiling";
            }

        }
        public string _TableName
        {
            get
            {
                return "tbVatFiling";
            }

        }
        public string _SelectSQL
        {
            get
            {
                return "@Model.SelectSQL";
            }

        }
        public override string ToString()
        {
            // Order matters: "?" becomes "<@" before the null marker ξ becomes "?", so only null
            // markers come out as "?". Example: EntryID 0 gives "&EntryID=ξ&", which becomes
            // "EntryID=?".
            return ToStringUrlParameters().Replace("?", "<@").Replace("ξ", "?")
                                          .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Same ordered swaps as ToString, with "&" kept. Then "^" becomes a double quote and
            // ":~:" becomes "':'". The replacements run strictly in sequence, so reordering them
            // changes the output.
            return ToStringUrlParameters(withParents).Replace("?", "<@").Replace("ξ", "?")
                                          .Replace("^", "\"")
                                          .Replace(":~:", "':'")
                                          .Replace("~^:^\"", ":~:\"");
        }

        /// <summary>
        /// Builds "?&amp;Name=value&amp;" segments that the other formatters reshape. Nullable
        /// values that are not set are written as ξ. An EntryID below 1 is also written as ξ.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Dates, decimals and the bool use the current culture's ToString, so this text varies
            // with server culture.
            return "?"
                   + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=ξ&")
                   + (CustomerTaxAuthorityFK < 1 ? "" : withParents ? "&CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "&CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK.ToString() + "&")
                   + "&PeriodCoveredStart=" + PeriodCoveredStart.ToString()
                   + "&PeriodCoveredEnd=" + PeriodCoveredEnd.ToString()
                   + "&FilingDate=" + FilingDate.ToString()
                   + "&"
                   + (!CurrencyFK.HasValue ? "" : withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "&CurrencyFK=" + CurrencyFK.ToString() + "&")
                   + (!VatInFromSales.HasValue ? "&VatInFromSales=ξ&" : "&VatInFromSales=" + VatInFromSales.ToString() + "&")
                   + (!VatOutFromPurchases.HasValue ? "&VatOutFromPurchases=ξ&" : "&VatOutFromPurchases=" + VatOutFromPurchases.ToString() + "&")
                   + (!VatBillDetailsFK.HasValue ? "" : withParents ? "&BillDetailsVatBillDetailsFK=" + BillDetailsVatBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "&VatBillDetailsFK=" + VatBillDetailsFK.ToString() + "&")
                   + (!SalesTaxBillDetailsFK.HasValue ? "" : withParents ? "&BillDetailsSalesTaxBillDetailsFK=" + BillDetailsSalesTaxBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "&SalesTaxBillDetailsFK=" + SalesTaxBillDetailsFK.ToString() + "&")
                   + (!CreatedBy.HasValue ? "&CreatedBy=ξ&" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                   + (!CreatedOn.HasValue ? "&CreatedOn=ξ&" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                   + (!UpdatedBy.HasValue ? "&UpdatedBy=ξ&" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                   + (!UpdatedOn.HasValue ? "&UpdatedOn=ξ&" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                   + "&IsDeleted=" + IsDeleted.ToString()
                   + "&SysRowVersion=" + SysRowVersion.ToString()
                   + "&"
                   + (string.IsNullOrEmpty(SysRef) ? "&" : "&SysRef=" + SysRef + "&")
                   + "&";
        }

        /// <summary>
        /// Strips "?", "&amp;" and ξ, so absent values become empty and segments run together with
        /// no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("ξ", "");
        }

        /// <summary>
        /// A CustomerTaxAuthorityFK below 1 counts as no parent. Any other value is looked up once
        /// by EntryID and cached in the backing field.
        /// </summary>
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("VatFilingCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            get
            {
                if (CustomerTaxAuthorityFK < 1)
                {
                    return null;
                }
                // Takes the first row returned by the lookup. The cache is not cleared when the
                // key property changes later.
                return customerTaxAuthorityCustomerTaxAuthorityFK ?? (customerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=" + CustomerTaxAuthorityFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// A CurrencyFK with no value means no parent. Otherwise the currency is loaded on first
        /// access and cached.
        /// </summary>
        [InverseProperty("VatFilingCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!CurrencyFK.HasValue)
                {
                    return null;
                }
                return currencyCurrencyFK ?? (currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Same pattern as the other parents: null key gives null, otherwise one lookup, with the
        /// result cached.
        /// </summary>
        [ForeignKey("VatBillDetailsFK")]
        [InverseProperty("VatFilingVatBillDetailsFKs")]
        public virtual BillDetails BillDetailsVatBillDetailsFK
        {
            get
            {
                if (!VatBillDetailsFK.HasValue)
                {
                    return null;
                }
                return billDetailsVatBillDetailsFK ?? (billDetailsVatBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + VatBillDetailsFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Same pattern as the other parents, using SalesTaxBillDetailsFK. It has its own cache
        /// field, separate from the VAT bill.
        /// </summary>
        [ForeignKey("SalesTaxBillDetailsFK")]
        [InverseProperty("VatFilingSalesTaxBillDetailsFKs")]
        public virtual BillDetails BillDetailsSalesTaxBillDetailsFK
        {
            get
            {
                if (!SalesTaxBillDetailsFK.HasValue)
                {
                    return null;
                }
                return billDetailsSalesTaxBillDetailsFK ?? (billDetailsSalesTaxBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + SalesTaxBillDetailsFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside the N'...' literal it is placed in.
        /// valNull's result is replaced by "" when it is null.
        /// </summary>
        private static string SqlTextLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Positional arguments are user id, session id, then search text. Each falls back to "0"
        /// when the session lacks the value. The numbers use the invariant culture so the digits
        /// reach SQL without culture grouping.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SqlTextLiteral(search) + "',@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The navigation calls share the ALL prefix. Only the named parameter differs, and it
        /// tells the procedure which neighbour of the given id to return.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SqlTextLiteral(search) + "',@rowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SqlTextLiteral(search) + "',@rowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SqlTextLiteral(search) + "',@rowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N'" + SqlTextLiteral(search) + "',@rowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The attachments of this filing (VatFilingAttachment.VatFilingFK), with an optional further filter (BusinessLogic.VacancyProcessing-VatIn.cs).</summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VatFilingAttachment>> VatFilingAttachmentVatFilingFKs(string sqlFilter = "")
        {
            return DTO.VatFilingAttachment(await Utils.V(new VatFilingAttachment()._SelectSQL + " WHERE VatFilingFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
    /// <summary>
    /// Filter object for the same procedure. Each field has a _1 and a _2 form, and only those that
    /// are set are sent.
    /// </summary>
    public partial class VatFiling_Search
    {
        /// <summary>
        /// Must name the same procedure as VatFiling.sysDataSP, since both build calls to it.
        /// </summary>
        private string sysDataSP = "spVatFiling_SysData";

        #if REPEAT // built in VatFiling_Search.cs
        public VatFiling_Search()
        {
        }
        #endif

        #if REPEAT // built in VatFiling_Search.cs
        public int? EntryID_1 { get; set; }
        public int? CustomerTaxAuthorityFK_1 { get; set; }
        public DateTime? PeriodCoveredStart_1 { get; set; }
        public DateTime? PeriodCoveredEnd_1 { get; set; }
        public DateTime? FilingDate_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public decimal? VatInFromSales_1 { get; set; }
        public decimal? VatOutFromPurchases_1 { get; set; }
        public int? VatBillDetailsFK_1 { get; set; }
        public int? SalesTaxBillDetailsFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerTaxAuthorityFK_2 { get; set; }
        public DateTime? PeriodCoveredStart_2 { get; set; }
        public DateTime? PeriodCoveredEnd_2 { get; set; }
        public DateTime? FilingDate_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public decimal? VatInFromSales_2 { get; set; }
        public decimal? VatOutFromPurchases_2 { get; set; }
        public int? VatBillDetailsFK_2 { get; set; }
        public int? SalesTaxBillDetailsFK_2 { get; set; }
        #endif

        public string SysDataSP
        {
            get
            {
                return sysDataSP;
            }
        }

        #if REPEAT // built in VatFiling_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                   + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                   + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                   + (!CustomerTaxAuthorityFK_1.HasValue ? "" : ",@CustomerTaxAuthorityFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true))
                   + (!CustomerTaxAuthorityFK_2.HasValue ? "" : ",@CustomerTaxAuthorityFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true))
                   + (!PeriodCoveredStart_1.HasValue ? "" : ",@PeriodCoveredStart_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_1)))
                   + (!PeriodCoveredStart_2.HasValue ? "" : ",@PeriodCoveredStart_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_2)))
                   + (!PeriodCoveredEnd_1.HasValue ? "" : ",@PeriodCoveredEnd_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_1)))
                   + (!PeriodCoveredEnd_2.HasValue ? "" : ",@PeriodCoveredEnd_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_2)))
                   + (!FilingDate_1.HasValue ? "" : ",@FilingDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1)))
                   + (!FilingDate_2.HasValue ? "" : ",@FilingDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2)))
                   + (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
                   + (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
                   + (!VatInFromSales_1.HasValue ? "" : ",@VatInFromSales_1=" + ErpWeb.Services.MyCode.Utils.valNull(VatInFromSales_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                   + (!VatInFromSales_2.HasValue ? "" : ",@VatInFromSales_2=" + ErpWeb.Services.MyCode.Utils.valNull(VatInFromSales_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                   + (!VatOutFromPurchases_1.HasValue ? "" : ",@VatOutFromPurchases_1=" + ErpWeb.Services.MyCode.Utils.valNull(VatOutFromPurchases_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                   + (!VatOutFromPurchases_2.HasValue ? "" : ",@VatOutFromPurchases_2=" + ErpWeb.Services.MyCode.Utils.valNull(VatOutFromPurchases_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                   + (!VatBillDetailsFK_1.HasValue ? "" : ",@VatBillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VatBillDetailsFK_1.ToString(), true))
                   + (!VatBillDetailsFK_2.HasValue ? "" : ",@VatBillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VatBillDetailsFK_2.ToString(), true))
                   + (!SalesTaxBillDetailsFK_1.HasValue ? "" : ",@SalesTaxBillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SalesTaxBillDetailsFK_1.ToString(), true))
                   + (!SalesTaxBillDetailsFK_2.HasValue ? "" : ",@SalesTaxBillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SalesTaxBillDetailsFK_2.ToString(), true));
        }
        #endif

    }
}
