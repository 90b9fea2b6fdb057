using System;

namespace ErpWeb.Services.Models
{
    #region [ Entities ] BilledStockItem_Search ...
    // Used to search records of type BilledStockItem ...
    public partial class BilledStockItem_Search
    {
        #region [ Fields ] BilledStockItem_Search ...
        /// <summary>
        /// Each search field has two slots, _1 and _2, so a filter can carry two values for the
        /// same column. Null means the slot is unset and is left out of the parameter string.
        /// </summary>
        int? _EntryID_1 = null;
        string _ItemName_1 = null;
        int? _ParentFK_1 = null;
        int? _BilledCustomerClassFK_1 = null;
        int? _BillGroupFK_1 = null;
        int? _InvoiceItemFK_1 = null;
        System.DateTime? _DateStarted_1 = null;
        System.DateTime? _DateStopped_1 = null;
        decimal? _FixedAmount_1 = null;
        decimal? _MinAmount_1 = null;
        decimal? _MaxAmount_1 = null;
        int? _CurrencyFK_1 = null;
        decimal? _ParentPercent_1 = null;
        decimal? _PricePerUnit_1 = null;
        int? _UnitsOfMeasureFK_1 = null;
        bool? _IsDeduction_1 = null;
        int? _PostingChartFK_1 = null;
        string _Notes_1 = null;
        int? _EntryID_2 = null;
        string _ItemName_2 = null;
        int? _ParentFK_2 = null;
        int? _BilledCustomerClassFK_2 = null;
        int? _BillGroupFK_2 = null;
        int? _InvoiceItemFK_2 = null;
        System.DateTime? _DateStarted_2 = null;
        System.DateTime? _DateStopped_2 = null;
        decimal? _FixedAmount_2 = null;
        decimal? _MinAmount_2 = null;
        decimal? _MaxAmount_2 = null;
        int? _CurrencyFK_2 = null;
        decimal? _ParentPercent_2 = null;
        decimal? _PricePerUnit_2 = null;
        int? _UnitsOfMeasureFK_2 = null;
        bool? _IsDeduction_2 = null;
        int? _PostingChartFK_2 = null;
        string _Notes_2 = null;
        /// <summary>
        /// This is the default procedure name, and it is always the first pair in the string Search
        /// builds. Callers can point the same filters at another procedure through SysDataSP.
        /// </summary>
        string _SysDataSP = "rpc_BilledStockItem_Search";
        #endregion// [ Fields ]
        #region [ Properties ] BilledStockItem_Search ...
        /// <summary>
        /// The properties only store and return their field, with no checks. Any value set here,
        /// including an empty string, is treated as set by Search. Only null leaves a filter out.
        /// </summary>
        public int? EntryID_1 {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; } // end set
        } // end EntryID_1

        public string ItemName_1 {
            get { return _ItemName_1; }
            set { _ItemName_1 = value; } // end set
        } // end ItemName_1

        public int? ParentFK_1 {
            get { return _ParentFK_1; }
            set { _ParentFK_1 = value; } // end set
        } // end ParentFK_1

        public int? BilledCustomerClassFK_1 {
            get { return _BilledCustomerClassFK_1; }
            set { _BilledCustomerClassFK_1 = value; } // end set
        } // end BilledCustomerClassFK_1

        public int? BillGroupFK_1 {
            get { return _BillGroupFK_1; }
            set { _BillGroupFK_1 = value; } // end set
        } // end BillGroupFK_1

        public int? InvoiceItemFK_1 {
            get { return _InvoiceItemFK_1; }
            set { _InvoiceItemFK_1 = value; } // end set
        } // end InvoiceItemFK_1

        public System.DateTime? DateStarted_1 {
            get { return _DateStarted_1; }
            set { _DateStarted_1 = value; } // end set
        } // end DateStarted_1

        public System.DateTime? DateStopped_1 {
            get { return _DateStopped_1; }
            set { _DateStopped_1 = value; } // end set
        } // end DateStopped_1

        public decimal? FixedAmount_1 {
            get { return _FixedAmount_1; }
            set { _FixedAmount_1 = value; } // end set
        } // end FixedAmount_1

        public decimal? MinAmount_1 {
            get { return _MinAmount_1; }
            set { _MinAmount_1 = value; } // end set
        } // end MinAmount_1

        public decimal? MaxAmount_1 {
            get { return _MaxAmount_1; }
            set { _MaxAmount_1 = value; } // end set
        } // end MaxAmount_1

        public int? CurrencyFK_1 {
            get { return _CurrencyFK_1; }
            set { _CurrencyFK_1 = value; } // end set
        } // end CurrencyFK_1

        public decimal? ParentPercent_1 {
            get { return _ParentPercent_1; }
            set { _ParentPercent_1 = value; } // end set
        } // end ParentPercent_1

        public decimal? PricePerUnit_1 {
            get { return _PricePerUnit_1; }
            set { _PricePerUnit_1 = value; } // end set
        } // end PricePerUnit_1

        public int? UnitsOfMeasureFK_1 {
            get { return _UnitsOfMeasureFK_1; }
            set { _UnitsOfMeasureFK_1 = value; } // end set
        } // end UnitsOfMeasureFK_1

        public bool? IsDeduction_1 {
            get { return _IsDeduction_1; }
            set { _IsDeduction_1 = value; } // end set
        } // end IsDeduction_1

        public int? PostingChartFK_1 {
            get { return _PostingChartFK_1; }
            set { _PostingChartFK_1 = value; } // end set
        } // end PostingChartFK_1

        public string Notes_1 {
            get { return _Notes_1; }
            set { _Notes_1 = value; } // end set
        } // end Notes_1

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? EntryID_2 {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; } // end set
        } // end EntryID_2
        #endif

        public string ItemName_2 {
            get { return _ItemName_2; }
            set { _ItemName_2 = value; } // end set
        } // end ItemName_2

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? ParentFK_2 {
            get { return _ParentFK_2; }
            set { _ParentFK_2 = value; } // end set
        } // end ParentFK_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? BilledCustomerClassFK_2 {
            get { return _BilledCustomerClassFK_2; }
            set { _BilledCustomerClassFK_2 = value; } // end set
        } // end BilledCustomerClassFK_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? BillGroupFK_2 {
            get { return _BillGroupFK_2; }
            set { _BillGroupFK_2 = value; } // end set
        } // end BillGroupFK_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? InvoiceItemFK_2 {
            get { return _InvoiceItemFK_2; }
            set { _InvoiceItemFK_2 = value; } // end set
        } // end InvoiceItemFK_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public System.DateTime? DateStarted_2 {
            get { return _DateStarted_2; }
            set { _DateStarted_2 = value; } // end set
        } // end DateStarted_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public System.DateTime? DateStopped_2 {
            get { return _DateStopped_2; }
            set { _DateStopped_2 = value; } // end set
        } // end DateStopped_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public decimal? FixedAmount_2 {
            get { return _FixedAmount_2; }
            set { _FixedAmount_2 = value; } // end set
        } // end FixedAmount_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public decimal? MinAmount_2 {
            get { return _MinAmount_2; }
            set { _MinAmount_2 = value; } // end set
        } // end MinAmount_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public decimal? MaxAmount_2 {
            get { return _MaxAmount_2; }
            set { _MaxAmount_2 = value; } // end set
        } // end MaxAmount_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? CurrencyFK_2 {
            get { return _CurrencyFK_2; }
            set { _CurrencyFK_2 = value; } // end set
        } // end CurrencyFK_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public decimal? ParentPercent_2 {
            get { return _ParentPercent_2; }
            set { _ParentPercent_2 = value; } // end set
        } // end ParentPercent_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public decimal? PricePerUnit_2 {
            get { return _PricePerUnit_2; }
            set { _PricePerUnit_2 = value; } // end set
        } // end PricePerUnit_2
        #endif

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? UnitsOfMeasureFK_2 {
            get { return _UnitsOfMeasureFK_2; }
            set { _UnitsOfMeasureFK_2 = value; } // end set
        } // end UnitsOfMeasureFK_2
        #endif

        public bool? IsDeduction_2 {
            get { return _IsDeduction_2; }
            set { _IsDeduction_2 = value; } // end set
        } // end IsDeduction_2

        #if REPEAT // built in BilledStockItem_Search.cs
        public int? PostingChartFK_2 {
            get { return _PostingChartFK_2; }
            set { _PostingChartFK_2 = value; } // end set
        } // end PostingChartFK_2
        #endif

        public string Notes_2 {
            get { return _Notes_2; }
            set { _Notes_2 = value; } // end set
        } // end Notes_2

        public string SysDataSP {
            get { return _SysDataSP; }
            set { _SysDataSP = value; } // end set
        } // end SysDataSP
        #endregion// [ Properties ]
        #region [ Methods ] BilledStockItem_Search ...

        public string Search() {
            return (("@SysDataSP=" + SysDataSP + "&"
            + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&"
            + "@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))

						+ (_EntryID_1 == null ? "" : "&@EntryID_1="  + ErpWeb.Services.MyCode.Utils.valNull(_EntryID_1.ToString()))
						+ (_EntryID_2 == null ? "" : "&@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(_EntryID_2.ToString()))
						+ (_ItemName_1 == null ? "" : "&@ItemName_1=" + ErpWeb.Services.MyCode.Utils.valNull(_ItemName_1, true))
						+ (_ParentFK_1 == null ? "" : "&@ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_ParentFK_1.ToString()))
						+ (_ParentFK_2 == null ? "" : "&@ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_ParentFK_2.ToString()))
						+ (_BilledCustomerClassFK_1 == null ? "" : "&@BilledCustomerClassFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_BilledCustomerClassFK_1.ToString()))
						+ (_BilledCustomerClassFK_2 == null ? "" : "&@BilledCustomerClassFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_BilledCustomerClassFK_2.ToString()))
						+ (_BillGroupFK_1 == null ? "" : "&@BillGroupFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_BillGroupFK_1.ToString()))
						+ (_BillGroupFK_2 == null ? "" : "&@BillGroupFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_BillGroupFK_2.ToString()))
						+ (_InvoiceItemFK_1 == null ? "" : "&@InvoiceItemFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_InvoiceItemFK_1.ToString()))
						+ (_InvoiceItemFK_2 == null ? "" : "&@InvoiceItemFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_InvoiceItemFK_2.ToString()))
						+ (_DateStarted_1 == null ? "" : "&@DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(_DateStarted_1.ToDateString()))
						+ (_DateStarted_2 == null ? "" : "&@DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(_DateStarted_2.ToDateString()))
						+ (_DateStopped_1 == null ? "" : "&@DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(_DateStopped_1.ToDateString()))
						+ (_DateStopped_2 == null ? "" : "&@DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(_DateStopped_2.ToDateString()))
						+ (_FixedAmount_1 == null ? "" : "&@FixedAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(_FixedAmount_1.ToString()))
						+ (_FixedAmount_2 == null ? "" : "&@FixedAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(_FixedAmount_2.ToString()))
						+ (_MinAmount_1 == null ? "" : "&@MinAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(_MinAmount_1.ToString()))
						+ (_MinAmount_2 == null ? "" : "&@MinAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(_MinAmount_2.ToString()))
						+ (_MaxAmount_1 == null ? "" : "&@MaxAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(_MaxAmount_1.ToString()))
						+ (_MaxAmount_2 == null ? "" : "&@MaxAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(_MaxAmount_2.ToString()))
						+ (_CurrencyFK_1 == null ? "" : "&@CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_CurrencyFK_1.ToString()))
						+ (_CurrencyFK_2 == null ? "" : "&@CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_CurrencyFK_2.ToString()))
						+ (_ParentPercent_1 == null ? "" : "&@ParentPercent_1=" + ErpWeb.Services.MyCode.Utils.valNull(_ParentPercent_1.ToString()))
						+ (_ParentPercent_2 == null ? "" : "&@ParentPercent_2=" + ErpWeb.Services.MyCode.Utils.valNull(_ParentPercent_2.ToString()))
						+ (_PricePerUnit_1 == null ? "" : "&@PricePerUnit_1=" + ErpWeb.Services.MyCode.Utils.valNull(_PricePerUnit_1.ToString()))
						+ (_PricePerUnit_2 == null ? "" : "&@PricePerUnit_2=" + ErpWeb.Services.MyCode.Utils.valNull(_PricePerUnit_2.ToString()))
						+ (_UnitsOfMeasureFK_1 == null ? "" : "&@UnitsOfMeasureFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_UnitsOfMeasureFK_1.ToString()))
						+ (_UnitsOfMeasureFK_2 == null ? "" : "&@UnitsOfMeasureFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_UnitsOfMeasureFK_2.ToString()))
						+ (_IsDeduction_1 == null ? "" : "&@IsDeduction_1=" + ErpWeb.Services.MyCode.Utils.valNull(_IsDeduction_1.ToString()))
						+ (_PostingChartFK_1 == null ? "" : "&@PostingChartFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(_PostingChartFK_1.ToString()))
						+ (_PostingChartFK_2 == null ? "" : "&@PostingChartFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(_PostingChartFK_2.ToString()))
						+ (_Notes_1 == null ? "" : "&@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(_Notes_1, true))
            );
        }
        
        #endregion// [ Methods ]
    }
    #endregion// [ Entities ]
}
