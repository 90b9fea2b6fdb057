using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceItem_Search
    {
        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public string InvoiceItemName_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public string DetailSpecification_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? RevenueFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? ReOrderQuantity_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? UnitsOfMeasureFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? InvoiceItemCategoryFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public bool? IsDeduction_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? PostingChartFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? ParentFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? DueDays_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? DepartmentFK_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? BelongsTo_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public decimal? ParentDiscountRate_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public decimal? MinDiscountAmount_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? MinDiscountQuantity_1 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public string InvoiceItemName_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public string DetailSpecification_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? RevenueFK_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? ReOrderQuantity_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? UnitsOfMeasureFK_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? InvoiceItemCategoryFK_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public bool? IsDeduction_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? PostingChartFK_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? ParentFK_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? DueDays_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? DepartmentFK_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? BelongsTo_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public decimal? ParentDiscountRate_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public decimal? MinDiscountAmount_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public int? MinDiscountQuantity_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        string SysDataSP = "spInvoiceItem_List_rs";
        #endif

        #if REPEAT // built in InvoiceItem_Search.Criteria.cs
        public string Search() => SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 != null ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? "&EntryID_2$=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (InvoiceItemName_1 != null ? "&InvoiceItemName_1=" + Utils.valNull(InvoiceItemName_1, false) : "")
                + (DetailSpecification_1 != null ? "&DetailSpecification_1=" + Utils.valNull(DetailSpecification_1, false) : "")
                + (RevenueFK_1 != null ? "&RevenueFK_1=" + Utils.valNull(RevenueFK_1.ToString(), true) : "")
                + (RevenueFK_2 != null ? "&RevenueFK_2$=" + Utils.valNull(RevenueFK_2.ToString(), true) : "")
                + (ReOrderQuantity_1 != null ? "&ReOrderQuantity_1=" + Utils.valNull(ReOrderQuantity_1.ToString(), true) : "")
                + (ReOrderQuantity_2 != null ? "&ReOrderQuantity_2$=" + Utils.valNull(ReOrderQuantity_2.ToString(), true) : "")
                + (UnitsOfMeasureFK_1 != null ? "&UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "")
                + (UnitsOfMeasureFK_2 != null ? "&UnitsOfMeasureFK_2$=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "")
                + (InvoiceItemCategoryFK_1 != null ? "&InvoiceItemCategoryFK_1=" + Utils.valNull(InvoiceItemCategoryFK_1.ToString(), true) : "")
                + (InvoiceItemCategoryFK_2 != null ? "&InvoiceItemCategoryFK_2$=" + Utils.valNull(InvoiceItemCategoryFK_2.ToString(), true) : "")
                + (IsDeduction_1 != null ? "&IsDeduction_1=" + Utils.valNull(IsDeduction_1.ToString(), true) : "")
                + (PostingChartFK_1 != null ? "&PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "")
                + (PostingChartFK_2 != null ? "&PostingChartFK_2$=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "")
                + (ParentFK_1 != null ? "&ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) : "")
                + (ParentFK_2 != null ? "&ParentFK_2$=" + Utils.valNull(ParentFK_2.ToString(), true) : "")
                + (DueDays_1 != null ? "&DueDays_1=" + Utils.valNull(DueDays_1.ToString(), true) : "")
                + (DueDays_2 != null ? "&DueDays_2$=" + Utils.valNull(DueDays_2.ToString(), true) : "")
                + (DepartmentFK_1 != null ? "&DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true) : "")
                + (DepartmentFK_2 != null ? "&DepartmentFK_2$=" + Utils.valNull(DepartmentFK_2.ToString(), true) : "")
                + (BelongsTo_1 != null ? "&BelongsTo_1=" + Utils.valNull(BelongsTo_1.ToString(), true) : "")
                + (BelongsTo_2 != null ? "&BelongsTo_2$=" + Utils.valNull(BelongsTo_2.ToString(), true) : "")
                + (ParentDiscountRate_1 != null ? "&ParentDiscountRate_1=" + Utils.valNull(ParentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (ParentDiscountRate_2 != null ? "&ParentDiscountRate_2$=" + Utils.valNull(ParentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (MinDiscountAmount_1 != null ? "&MinDiscountAmount_1=" + Utils.valNull(MinDiscountAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (MinDiscountAmount_2 != null ? "&MinDiscountAmount_2$=" + Utils.valNull(MinDiscountAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (MinDiscountQuantity_1 != null ? "&MinDiscountQuantity_1=" + Utils.valNull(MinDiscountQuantity_1.ToString(), true) : "")
                + (MinDiscountQuantity_2 != null ? "&MinDiscountQuantity_2$=" + Utils.valNull(MinDiscountQuantity_2.ToString(), true) : "")
                ;
        #endif
    }
}
