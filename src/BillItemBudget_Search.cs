using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Search parameters for BillItemBudget
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillItemBudget_Search
    {
        private string _SysDataSP { get; set; } = "net_spSysData";

        public string SysDataSP
        {
            private get => _SysDataSP;
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BillItemBudget_Search.Criteria.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public int? BillItemFK_1 { get; set; } = null;
        public int? BillItemFK_2 { get; set; } = null;
        public short? BudgetYear_1 { get; set; } = null;
        public short? BudgetYear_2 { get; set; } = null;
        public byte? BudgetMonth_1 { get; set; } = null;
        public byte? BudgetMonth_2 { get; set; } = null;
        public decimal? BudgetAmount_1 { get; set; } = null;
        public decimal? BudgetAmount_2 { get; set; } = null;
        public decimal? ActualAmount_1 { get; set; } = null;
        public decimal? ActualAmount_2 { get; set; } = null;
        public string VarianceNotes_1 { get; set; } = null;
        public string VarianceNotes_2 { get; set; } = null;
        #endif

        #if REPEAT // built in BillItemBudget_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined")
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (BillItemFK_1 == null ? "" : ", @BillItemFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true))
                + (BillItemFK_2 == null ? "" : ", @BillItemFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true))
                + (BudgetYear_1 == null ? "" : ", @BudgetYear_1=" + ErpWeb.Services.MyCode.Utils.valNull(BudgetYear_1.ToString(), true))
                + (BudgetYear_2 == null ? "" : ", @BudgetYear_2=" + ErpWeb.Services.MyCode.Utils.valNull(BudgetYear_2.ToString(), true))
                + (BudgetMonth_1 == null ? "" : ", @BudgetMonth_1=" + ErpWeb.Services.MyCode.Utils.valNull(BudgetMonth_1.ToString(), true))
                + (BudgetMonth_2 == null ? "" : ", @BudgetMonth_2=" + ErpWeb.Services.MyCode.Utils.valNull(BudgetMonth_2.ToString(), true))
                + (BudgetAmount_1 == null ? "" : ", @BudgetAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(BudgetAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (BudgetAmount_2 == null ? "" : ", @BudgetAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(BudgetAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ActualAmount_1 == null ? "" : ", @ActualAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ActualAmount_2 == null ? "" : ", @ActualAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (VarianceNotes_1 == null ? "" : ", @VarianceNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(VarianceNotes_1, false))
                + "";
        }
        #endif
    }
}
