using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Globalization;
using System.Net.Http.Headers;

using System.Web;
using ErpWeb.Services.MyCode;

using static A.OTWB;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	[Table("tbTaxFilingProcessingPayments", Schema = "dbo")]
	public partial class TaxFilingProcessingPayments
	{

        private TaxFilingProcessing _TaxFilingProcessingTaxFilingProcessingFK;
        private IncomeSource _IncomeSourceIncomeSourceFK;
        private TaxableItem _TaxableItemTaxableItemFK;
        private Currency _CurrencyCurrencyFK;
        private BillDetails _BillDetailsBillDetailsFK;
        private static string _SysDataSP = B(631833);

	public string _ModelName { get {return B(631622); } }
	public string _TableName { get {return B(631677); } }
	public string _SelectSQL { get {return B(631736); } }

      public override string ToString() { return ToStringUrlParameters().Replace(B(10112), B(4394)).Replace(B(15062), B(8419)).Replace(B(6461), ""); }
      public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(B(10112), B(4394)).Replace(B(15062), B(8419)).Replace(B(3788), B(11900)).Replace(B(15067), B(3604)).Replace(B(15074), B(15079)); }
      public string ToStringUrlParameters(bool withParents = false) 
      { 
          return 
              B(8419) +
              (EntryID < 1 ? B(15109) : B(15084) + EntryID.ToString() + B(6461)) +
              (TaxFilingProcessingFK < 1 ? "" : (withParents ? B(631263) + TaxFilingProcessingTaxFilingProcessingFK.ToStringUrlParameters(withParents) + B(3607) :  B(631210) + TaxFilingProcessingFK.ToString() + B(6461))) +
              (IncomeSourceFK < 1 ? "" : (withParents ? B(622086) + IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + B(3607) : B(622047) + IncomeSourceFK.ToString() + B(6461))) +
              (TaxableItemFK < 1 ? "" : (withParents ? B(622162) + TaxableItemTaxableItemFK.ToStringUrlParameters(withParents) + B(3607) : B(622125) + TaxableItemFK.ToString() + B(6461))) +
              (!CurrencyFK.HasValue ? "" : (withParents ? B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + B(3607) : B(189114) + CurrencyFK.ToString() + B(6461))) +
              (TaxableAmount < 1 ? B(622236) : B(622199) + TaxableAmount.ToString() + B(6461)) + 
              (TaxPayableAmount < 1 ? B(622318) : B(622275) + TaxPayableAmount.ToString() + B(6461)) +
              B(622363) + PayableDueDate.ToString() + B(6461) +  
              (string.IsNullOrEmpty(Notes) ? B(15845) : B(15824) + Notes + B(6461)) +
              (!BillDetailsFK.HasValue ? "" : (withParents ? B(226504) + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + B(3607) :  B(226467) + BillDetailsFK.ToString() + B(6461))) +
              (!CreatedBy.HasValue ? B(15897) : B(15868) + CreatedBy.ToString() + B(6461)) + 
              (!CreatedOn.HasValue ? B(15957) : B(15928) + CreatedOn.ToString() + B(6461)) + 
              (!UpdatedBy.HasValue ? B(16017) : B(15988) + UpdatedBy.ToString() + B(6461)) + 
              (!UpdatedOn.HasValue ? B(16077) : B(16048) + UpdatedOn.ToString() + B(6461)) +
              B(16108) + IsDeleted.ToString() +  
              B(16137) + SysRowVersion.ToString() + B(6461) + 
              (string.IsNullOrEmpty(SysRef) ? B(16199) : B(16176) + SysRef + B(6461)) +
              B(16224) +
              ""; 
      }

      public string ToStringUrl() { return ToStringUrlParameters().Replace(B(8419), "").Replace(B(16224), "").Replace(B(6461), ""); }



        [ForeignKey("TaxFilingProcessingFK")]
        [InverseProperty("TaxFilingProcessingPaymentsTaxFilingProcessingFKs")]
        public virtual TaxFilingProcessing TaxFilingProcessingTaxFilingProcessingFK { get { return TaxFilingProcessingFK < 1 ? null : ( this._TaxFilingProcessingTaxFilingProcessingFK ?? (this._TaxFilingProcessingTaxFilingProcessingFK = DTO.TaxFilingProcessing_X(B(631316) + TaxFilingProcessingFK.ToString()).FirstOrDefault()) ); } }
        [InverseProperty("TaxFilingProcessingPaymentsIncomeSourceFKs")]
        [ForeignKey("IncomeSourceFK")]
        public virtual IncomeSource IncomeSourceIncomeSourceFK { get { return IncomeSourceFK < 1 ? null : ( this._IncomeSourceIncomeSourceFK ?? (this._IncomeSourceIncomeSourceFK = DTO.IncomeSource_X(B(622402) + IncomeSourceFK.ToString()).FirstOrDefault()) ); } }
        [ForeignKey("TaxableItemFK")]
        [InverseProperty("TaxFilingProcessingPaymentsTaxableItemFKs")]
        public virtual TaxableItem TaxableItemTaxableItemFK { get { return TaxableItemFK < 1 ? null : ( this._TaxableItemTaxableItemFK ?? (this._TaxableItemTaxableItemFK = DTO.TaxableItem_X(B(622453) + TaxableItemFK.ToString()).FirstOrDefault()) ); } }
        [InverseProperty("TaxFilingProcessingPaymentsCurrencyFKs")]
		    [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK == null ? null : ( this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X(B(190021) + CurrencyFK.ToString()).FirstOrDefault()) ); } }
        [InverseProperty("TaxFilingProcessingPaymentsBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK { get { return BillDetailsFK == null ? null : ( this._BillDetailsBillDetailsFK ?? (this._BillDetailsBillDetailsFK = DTO.BillDetails_X(B(227590) + BillDetailsFK.ToString()).FirstOrDefault()) ); } }

      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {  return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
      public static string RowFirst(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16506) + id.ToString(CultureInfo.InvariantCulture); }
      public static string RowLast(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16535) + id.ToString(CultureInfo.InvariantCulture); }
      public static string RowPrevious(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16562) + id.ToString(CultureInfo.InvariantCulture); }
      public static string RowNext(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16597) + id.ToString(CultureInfo.InvariantCulture); }


	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? BillDetailsFK { get; set; }
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public int? CurrencyFK { get; set; }
	    public int EntryID { get; set; }
	    public int IncomeSourceFK { get; set; }
	    public bool IsDeleted { get; set; }
	    public string Notes { get; set; }
	    public DateTime PayableDueDate { get; set; }
	    public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	    public string SysRef { get; set; }
	    public long SysRowVersion { get; set; }
	    public int TaxFilingProcessingFK { get; set; }
	    public decimal TaxPayableAmount { get; set; }
	    public decimal TaxableAmount { get; set; }
	    public int TaxableItemFK { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	}


	public partial class TaxFilingProcessingPayments_Search
	{ 

        private string _SysDataSP = B(631833);

	  public TaxFilingProcessingPayments_Search() { }
      #if REPEAT // built in TaxFilingProcessingPayments_Search.cs
      public string Search() 
      {
         return  B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + 
            (EntryID_1 == null ? "" : B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
            (EntryID_2 == null ? "" : B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
            (TaxFilingProcessingFK_1 == null ? "" : B(631504) + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingProcessingFK_1.ToString(), true)) + 
            (TaxFilingProcessingFK_2 == null ? "" : B(631563) + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingProcessingFK_2.ToString(), true)) + 
            (IncomeSourceFK_1 == null ? "" : B(622545) + ErpWeb.Services.MyCode.Utils.valNull(IncomeSourceFK_1.ToString(), true)) + 
            (IncomeSourceFK_2 == null ? "" : B(622590) + ErpWeb.Services.MyCode.Utils.valNull(IncomeSourceFK_2.ToString(), true)) + 
            (TaxableItemFK_1 == null ? "" : B(622635) + ErpWeb.Services.MyCode.Utils.valNull(TaxableItemFK_1.ToString(), true)) + 
            (TaxableItemFK_2 == null ? "" : B(622678) + ErpWeb.Services.MyCode.Utils.valNull(TaxableItemFK_2.ToString(), true)) + 
            (CurrencyFK_1 == null ? "" : B(190519) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + 
            (CurrencyFK_2 == null ? "" : B(190556) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) + 
            (TaxableAmount_1 == null ? "" : B(622721) + ErpWeb.Services.MyCode.Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
            (TaxableAmount_2 == null ? "" : B(622764) + ErpWeb.Services.MyCode.Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
            (TaxPayableAmount_1 == null ? "" : B(622807) + ErpWeb.Services.MyCode.Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
            (TaxPayableAmount_2 == null ? "" : B(622856) + ErpWeb.Services.MyCode.Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
            (PayableDueDate_1 == null ? "" : B(622905) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayableDueDate_1))) + 
            (PayableDueDate_2 == null ? "" : B(622950) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayableDueDate_2))) + 
            (BillDetailsFK_1 == null ? "" : B(229645) + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) + 
            (BillDetailsFK_2 == null ? "" : B(229688) + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)) + 
            "";
      }
      #endif



	}
}
