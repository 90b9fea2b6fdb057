using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxAuditDetails", Schema = "dbo")]
    public partial class TaxAuditDetails
    {
        public int EntryID { get; set; }
        public int TaxAuditFK { get; set; }
        public int IncomeSourceFK { get; set; }
        public int TaxableItemFK { get; set; }
        public int? CurrencyFK { get; set; }
        public decimal TaxableAmount { get; set; }
        public decimal TaxPayableAmount { get; set; }
        public DateTime PayableDueDate { get; set; }
        public string Notes { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        private TaxAudit _taxAudit;
        private IncomeSource _incomeSource;
        private TaxableItem _taxableItem;
        private Currency _currency;
        private BillDetails _billDetails;

    private static string searchVersion = "SearchExtV1";

        public string _ModelName => "TaxAuditDetails";
        public string _TableName => "tbTaxAuditDetails";
        public string _SelectSQL => "spTaxAuditDetails_X";

        public override String ToString()
        {
            return this.ToStringUrlParameters().Replace(", ", "&").Replace(": ", "=").Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(", ", "&").Replace(": ", "=").Replace("{&", "{").Replace("{", "{\"").Replace("}", "\"}");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                    + "{"
                    + (EntryID < 1 ? "" : $"Entr: {EntryID}, ")
                    + (TaxAuditFK < 1 ? "" : withParents ? "TaxAudit: {" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "}, " : "TaxAudit: " + TaxAuditFK.ToString() + ", ")
                    + (IncomeSourceFK < 1 ? "" : withParents ? "IncomeSource: {" + IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + "}, " : "IncomeSource: " + IncomeSourceFK.ToString() + ", ")
                    + (TaxableItemFK < 1 ? "" : withParents ? "TaxableItem: {" + TaxableItemTaxableItemFK.ToStringUrlParameters(withParents) + "}, " : "TaxableItem: " + TaxableItemFK.ToString() + ", ")
                    + (CurrencyFK == null ? "" : withParents ? "Currency: {" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}, " : "Currency: " + CurrencyFK.ToString() + ", ")
                    + $"TaxableAmount: {TaxableAmount}, "
                    + $"TaxPayableAmount: {TaxPayableAmount}, "
                    + $"PayableDueDate: {PayableDueDate}, "
                    + (string.IsNullOrEmpty(Notes) ? "" : $"Notes: {Notes}, ")
                    + (BillDetailsFK == null ? "" : withParents ? "BillDetails: {" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}, " : "BillDetails: " + BillDetailsFK.ToString() + ", ")
                    + (CreatedBy == null ? "CreatedBy: 100, " : $"CreatedBy: {CreatedBy}, ")
                    + (CreatedOn == null ? "CreatedOn: '', " : $"CreatedOn: {CreatedOn}, ")
                    + (UpdatedBy == null ? "UpdatedBy: 100, " : $"UpdatedBy: {UpdatedBy}, ")
                    + (UpdatedOn == null ? "UpdatedOn: '', " : $"UpdatedOn: {UpdatedOn}, ")
                    + $"IsDeleted: {IsDeleted}, "
                    + $"SysRowVersion: {SysRowVersion}, "
                    + (string.IsNullOrEmpty(SysRef) ? "" : $"SysRef: {SysRef}, ")
            + "}";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{", "")
                    .Replace("}", "")
                    .Replace(", ", "&");
        }


		[ForeignKey("TaxAuditFK")]
		[InverseProperty("TaxAuditDetailsTaxAuditFKs")]
		public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get
            {
                return TaxAuditFK < 1 ? null :
                                            this._taxAudit ?? (this._taxAudit = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID = " + this.TaxAuditFK.ToString()).FirstOrDefault());
            }
        }
		
		[InverseProperty("TaxAuditDetailsIncomeSourceFKs")]
		[ForeignKey("IncomeSourceFK")]
		public virtual IncomeSource IncomeSourceIncomeSourceFK
        {
            get
            {
                return IncomeSourceFK < 1 ? null :
                                            this._incomeSource ?? (this._incomeSource = DTO.IncomeSource_X("SELECT * FROM tbIncomeSource WHERE EntryID = " + this.IncomeSourceFK.ToString()).FirstOrDefault());
            }
        }
		
		[ForeignKey("TaxableItemFK")]
		[InverseProperty("TaxAuditDetailsTaxableItemFKs")]
		public virtual TaxableItem TaxableItemTaxableItemFK
        {
            get
            {
                return TaxableItemFK < 1 ? null :
                                            this._taxableItem ?? (this._taxableItem = DTO.TaxableItem_X("SELECT * FROM tbTaxableItem WHERE EntryID = " + this.TaxableItemFK.ToString()).FirstOrDefault());
            }
        }
		
		[ForeignKey("CurrencyFK")]
		[InverseProperty("TaxAuditDetailsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null :
                                            this._currency ?? (this._currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault());
            }
        }
		
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("TaxAuditDetailsBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return BillDetailsFK == null ? null :
                                            this._billDetails ?? (this._billDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault());
            }
        }
		

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00") + @"}',
			'{""SP"":""spTaxAuditDetails_X"", ""Search"":""" + MyCode.Utils.ReplaceQuote(search) + @""", ""PageNo"":" + pageNo.ToString(CultureInfo.InvariantCulture) + @", ""PageSize"":" + pageSize.ToString(CultureInfo.InvariantCulture) + @"}'"
                    ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00") + @"}',
			'{""SP"":""spTaxAuditDetails_X"", ""Search"":""" + MyCode.Utils.ReplaceQuote(search) + @""", ""EntryID"":""top1 where t0.ID < " + id.ToString(CultureInfo.InvariantCulture) + @"""}'"
                    ;
        }

        public static string RowLast(int id, string search = "")
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00") + @"}',
			'{""SP"":""spTaxAuditDetails_X"", ""Search"":""" + MyCode.Utils.ReplaceQuote(search) + @""", ""EntryID"":""top1 where t0.ID > " + id.ToString(CultureInfo.InvariantCulture) + @"""}'"
                    ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00") + @"}',
			'{""SP"":""spTaxAuditDetails_X"", ""Search"":""" + MyCode.Utils.ReplaceQuote(search) + @""", ""EntryID"":""top1 where t0.ID < " + id.ToString(CultureInfo.InvariantCulture) + @"""}'"
                    ;
        }

        public static string RowNext(int id, string search = "")
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00") + @"}',
			'{""SP"":""spTaxAuditDetails_X"", ""Search"":""" + MyCode.Utils.ReplaceQuote(search) + @""", ""EntryID"":""top1 where t0.ID > " + id.ToString(CultureInfo.InvariantCulture) + @"""}'"
                    ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.TaxAudit.cs reads on TaxAuditDetails.
        public int? AuditTypeFK { get; set; }
        public int? IsTaxAgent { get; set; }
        public int TaxPeriodFK { get; set; }
        public string _DescriptiveNoun { get; set; }
    }

    public partial class TaxAuditDetails_Search
    {
        #if REPEAT // built in TaxAuditDetails_Search.cs
        public int? EntryID_1 { get; set; }
        public int? TaxAuditFK_1 { get; set; }
        public int? IncomeSourceFK_1 { get; set; }
        public int? TaxableItemFK_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public decimal? TaxableAmount_1 { get; set; }
        public decimal? TaxPayableAmount_1 { get; set; }
        public DateTime? PayableDueDate_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxAuditFK_2 { get; set; }
        public int? IncomeSourceFK_2 { get; set; }
        public int? TaxableItemFK_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public decimal? TaxableAmount_2 { get; set; }
        public decimal? TaxPayableAmount_2 { get; set; }
        public DateTime? PayableDueDate_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif

    private string searchVersion = "SearchExtV1";

        public TaxAuditDetails_Search()
        {
        }
        #if REPEAT // built in TaxAuditDetails_Search.cs
        public string Search()
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00")
			+ (EntryID_1 == null ? "" : @"""EntryID1"":""" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : @"""EntryID2"":""" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (TaxAuditFK_1 == null ? "" : @"""TaxAuditFK1"":""" + MyCode.Utils.valNull(TaxAuditFK_1.ToString(), true)) + (TaxAuditFK_2 == null ? "" : @"""TaxAuditFK2"":""" + MyCode.Utils.valNull(TaxAuditFK_2.ToString(), true)) + (IncomeSourceFK_1 == null ? "" : @"""IncomeSourceFK1"":""" + MyCode.Utils.valNull(IncomeSourceFK_1.ToString(), true)) + (IncomeSourceFK_2 == null ? "" : @"""IncomeSourceFK2"":""" + MyCode.Utils.valNull(IncomeSourceFK_2.ToString(), true)) + (TaxableItemFK_1 == null ? "" : @"""TaxableItemFK1"":""" + MyCode.Utils.valNull(TaxableItemFK_1.ToString(), true)) + (TaxableItemFK_2 == null ? "" : @"""TaxableItemFK2"":""" + MyCode.Utils.valNull(TaxableItemFK_2.ToString(), true)) + (CurrencyFK_1 == null ? "" : @"""CurrencyFK1"":""" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : @"""CurrencyFK2"":""" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) + (TaxableAmount_1 == null ? "" : @"""TaxableAmount1"":""" + MyCode.Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TaxableAmount_2 == null ? "" : @"""TaxableAmount2"":""" + MyCode.Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TaxPayableAmount_1 == null ? "" : @"""TaxPayableAmount1"":""" + MyCode.Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TaxPayableAmount_2 == null ? "" : @"""TaxPayableAmount2"":""" + MyCode.Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PayableDueDate_1 == null ? "" : @"""PayableDueDate1"":""" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PayableDueDate_1))) + (PayableDueDate_2 == null ? "" : @"""PayableDueDate2"":""" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PayableDueDate_2))) + (BillDetailsFK_1 == null ? "" : @"""BillDetailsFK1"":""" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2 == null ? "" : @"""BillDetailsFK2"":""" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                   ;
        }
        #endif
    }
}
