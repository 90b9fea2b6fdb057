using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using MyCode = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
    #if REPEAT // built in BilledMeterItem.Mapped.cs
    [Table("tbBilledMeterItem", Schema = "dbo")]
    #endif
    public partial class BilledMeterItem
    {
        public BilledMeterItem()
        {
        }

        #region Models (7) 

        private BilledMeterItem _billedMeterItemParentFK;

        private BilledMeterClass _billedMeterClassBilledMeterClassFK;

        private BillGroup _billGroupBillGroupFK;

        private BillItem _billItemBillItemFK;

        private Currency _currencyCurrencyFK;

        private UnitsOfMeasure _unitsOfMeasureUnitsOfMeasureFK;

        private PostingChart _postingChartPostingChartFK;

        #endregion Models 

        #region Properties.Static (1) 
        private static string _sysDataSP = "dbo.pBilledMeterItems";
        #endregion Properties.Static 

        public string _ModelName
        {
            get
            {
                return "application/x-com.aspnet.mvc.model; type=ErpWeb.Services.Models.BilledMeterItem";
            }
        }

        public string _TableName
        {
            get
            {
                return "dbo.tbBilledMeterItem";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM vBilledMeterItem";
            }
        }

        #region Methods (6) 

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public override string ToString()
        { 
			return ToStringUrlParameters().Replace("?", "").Replace("null", "?").Replace("&", "");
        } 
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public string ToStringJson(bool withParents = true)
        { 
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("null", "?").Replace("=",":").Replace("[", "{").Replace("]","}");
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "EntryID=&" : "entryName=&EntryID=" + EntryID.ToString() + "&") +
				(!ParentFK.HasValue ? "" : (!withParents ? "parentFK=" + ParentFK.ToString() + "&" : "BilledMeterItemParentFK=" + BilledMeterItemParentFK.ToStringUrlParameters(withParents) + "&")) +
				(BilledMeterClassFK < 1 ? "" : (withParents ? "BilledMeterClass=" + BilledMeterClassBilledMeterClassFK.ToStringUrlParameters(withParents) + "&" : "billedMeterClassFK=" + BilledMeterClassFK.ToString() + "&")) +  
				(BillGroupFK < 1 ? "" : (withParents ? "BillGroup=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&" : "billGroupFK=" + BillGroupFK.ToString() + "&")) +  
				(BillItemFK < 1 ? "" : (withParents ? "BillItem=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "billItemFK=" + BillItemFK.ToString() + "&")) +
				"dateStarted=" + DateStarted.ToString() + "&" +
				(!DateStopped.HasValue ? "dateStopped=&" : "dateStopped=" + DateStopped.ToString() + "&") +
				(!FixedAmount.HasValue ? "fixedAmount=&" : "fixedAmount=" + FixedAmount.ToString() + "&") +
				(!MinAmount.HasValue ? "minAmount=&" : "minAmount=" + MinAmount.ToString() + "&") +
				(!MaxAmount.HasValue ? "maxAmount=&" : "maxAmount=" + MaxAmount.ToString() + "&") +
				(!CurrencyFK.HasValue ? "" : (withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")) +  
				(!MeterRate.HasValue ? "MeterRate=&" : "MeterRate=" + MeterRate.ToString() + "&") +
				(!ValuationRate.HasValue ? "ValuationRate=&" : "ValuationRate=" + ValuationRate.ToString() + "&") +
				(!ParentPercent.HasValue ? "ParentPercent=&" : "ParentPercent=" + ParentPercent.ToString() + "&") +
				(!PricePerUnit.HasValue ? "PricePerUnit=&" : "PricePerUnit=" + PricePerUnit.ToString() + "&") +
				(!UnitsOfMeasureFK.HasValue ? "" : (withParents ? "UnitsOfMeasureUnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "unitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&")) +  
				"isDeduction=" + IsDeduction.ToString() + "&" +
				"isOnceAtStart=" + IsOnceAtStart.ToString() + "&" +
				"isOnceAtEnd=" + IsOnceAtEnd.ToString() + "&" +
				"isMonthly=" + IsMonthly.ToString() + "&" +
				"isYearly=" + IsYearly.ToString() + "&" +
				"isMonth01=" + IsMonth01.ToString() + "&" +
				"isMonth02=" + IsMonth02.ToString() + "&" +
				"isMonth03=" + IsMonth03.ToString() + "&" +
				"isMonth04=" + IsMonth04.ToString() + "&" +
				"isMonth05=" + IsMonth05.ToString() + "&" +
				"isMonth06=" + IsMonth06.ToString() + "&" +
				"isMonth07=" + IsMonth07.ToString() + "&" +
				"isMonth08=" + IsMonth08.ToString() + "&" +
				"isMonth09=" + IsMonth09.ToString() + "&" +
				"isMonth10=" + IsMonth10.ToString() + "&" +
				"isMonth11=" + IsMonth11.ToString() + "&" +
				"isMonth12=" + IsMonth12.ToString() + "&" +
				"isBySchedule=" + IsBySchedule.ToString() + "&" +
				(!MinViolationCount.HasValue ? "minViolationCount=&" : "minViolationCount=" + MinViolationCount.ToString() + "&") +
				(!MaxViolationCount.HasValue ? "maxViolationCount=&" : "maxViolationCount=" + MaxViolationCount.ToString() + "&") +
				(!PostingChartFK.HasValue ? "" : (withParents ? "PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&")) +  
				(string.IsNullOrEmpty(Notes) ? "notes=&" : "notes=" + Notes + "&") +
				(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"isDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "sysRef=&" : "sysRef=" + SysRef + "&") +
				"";
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public string ToStringUrl()
        { 
            return ToStringUrlParameters(false).Replace("?", "").Replace("null", "").Replace("&", "");
        }
        #endif

        /// <summary>
        /// returns ICollection: of BillDetails linked to BilledMeterItem through the BilledMeterItemFK property
        /// </summary>
        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public virtual async Task<ICollection<BillDetails>> BillDetailsBilledMeterItemFKs(string sqlFilter = "") 
        { 
            return await BillDetails.BillDetailsX("WHERE BilledMeterItemFK = " + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
        }
        #endif

        /// <summary>
        /// returns ICollection: of BilledMeterItem linked to BilledMeterItem through the ParentFK property
        /// </summary>
        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemParentFKs(string sqlFilter = "") 
        { 
            return await X("WHERE ParentFK = " + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
        }
        #endif

        #endregion Methods 

        #region Navigation Properties (7) 

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("ParentFK")]
        [InverseProperty("BilledMeterItemParentFKs")]
        public virtual BilledMeterItem BilledMeterItemParentFK
        {
            get
            {
                return !ParentFK.HasValue ? null : _billedMeterItemParentFK ?? (_billedMeterItemParentFK = DTO.BilledMeterItem_X("SELECT * FROM tbBilledMeterItem WHERE EntryID =" + ParentFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("BilledMeterClassFK")]
        [InverseProperty("BilledMeterItemBilledMeterClassFKs")]
        public virtual BilledMeterClass BilledMeterClassBilledMeterClassFK
        {
            get
            {
                return BilledMeterClassFK < 1 ? null : _billedMeterClassBilledMeterClassFK ?? (_billedMeterClassBilledMeterClassFK = DTO.BilledMeterClass_X("SELECT * FROM tbBilledMeterClass WHERE EntryID =" + BilledMeterClassFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("BillGroupFK")]
        [InverseProperty("BilledMeterItemBillGroupFKs")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get
            {
                return BillGroupFK < 1 ? null : _billGroupBillGroupFK ?? (_billGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID =" + BillGroupFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("BillItemFK")]
        [InverseProperty("BilledMeterItemBillItemFKs")]
        public virtual BillItem BillItemBillItemFK
        {
            get
            {
                return BillItemFK < 1 ? null : _billItemBillItemFK ?? (_billItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID =" + BillItemFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("BilledMeterItemCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return !CurrencyFK.HasValue ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID =" + CurrencyFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("BilledMeterItemUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                return !UnitsOfMeasureFK.HasValue ? null : _unitsOfMeasureUnitsOfMeasureFK ?? (_unitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID =" + UnitsOfMeasureFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BilledMeterItemPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                return !PostingChartFK.HasValue ? null : _postingChartPostingChartFK ?? (_postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID =" + PostingChartFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #endregion Navigation Properties 
    }
}
