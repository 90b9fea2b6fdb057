using System.Globalization;
using System;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacCompanyLien_Search
    {

        int? _EntryID_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif

        int? _EntryID_2;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif

        int? _CacCompanyFK_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? CacCompanyFK_1 { get { return _CacCompanyFK_1; } set { _CacCompanyFK_1 = value; } }
        #endif

        int? _CacCompanyFK_2;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? CacCompanyFK_2 { get { return _CacCompanyFK_2; } set { _CacCompanyFK_2 = value; } }
        #endif

        int? _LienTypeFK_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? LienTypeFK_1 { get { return _LienTypeFK_1; } set { _LienTypeFK_1 = value; } }
        #endif

        int? _LienTypeFK_2;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? LienTypeFK_2 { get { return _LienTypeFK_2; } set { _LienTypeFK_2 = value; } }
        #endif

        DateTime? _LienStartDate_1;
        /// <summary>
        /// ထုတ်ပြန်ရက်
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public DateTime? LienStartDate_1 { get { return _LienStartDate_1; } set { _LienStartDate_1 = value; } }
        public DateTime? LienStartDate_2 { get; set; }
        #endif

        DateTime? _LienEndDate_1;
        /// <summary>
        /// သက်တမ်းကုန်ဆုံးရက်
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public DateTime? LienEndDate_1 { get { return _LienEndDate_1; } set { _LienEndDate_1 = value; } }
        public DateTime? LienEndDate_2 { get; set; }
        #endif

        int? _ShareholdersApprovalFK_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? ShareholdersApprovalFK_1 { get { return _ShareholdersApprovalFK_1; } set { _ShareholdersApprovalFK_1 = value; } }
        #endif

        int? _ShareholdersApprovalFK_2;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? ShareholdersApprovalFK_2 { get { return _ShareholdersApprovalFK_2; } set { _ShareholdersApprovalFK_2 = value; } }
        #endif

        int? _BodApproval_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? BodApproval_1 { get { return _BodApproval_1; } set { _BodApproval_1 = value; } }
        #endif

        int? _BodApproval_2;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? BodApproval_2 { get { return _BodApproval_2; } set { _BodApproval_2 = value; } }
        #endif

        DateTime? _FilingDate_1;
        /// <summary>
        /// တင်သွင်းသည့်ရက်စွဲ
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public DateTime? FilingDate_1 { get { return _FilingDate_1; } set { _FilingDate_1 = value; } }
        public DateTime? FilingDate_2 { get; set; }
        #endif

        int? _FiledBy_1;
        /// <summary>
        /// တင်သွင်းသူ (အမည်/ရာထူး/ဌာန)
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? FiledBy_1 { get { return _FiledBy_1; } set { _FiledBy_1 = value; } }
        #endif

        int? _FiledBy_2;
        /// <summary>
        /// တင်သွင်းသူ (အမည်/ရာထူး/ဌာန)
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? FiledBy_2 { get { return _FiledBy_2; } set { _FiledBy_2 = value; } }
        #endif

        DateTime? _DateConfirmed_1;
        /// <summary>
        /// အတည်ပြုသည့်ရက်စွဲ
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public DateTime? DateConfirmed_1 { get { return _DateConfirmed_1; } set { _DateConfirmed_1 = value; } }
        public DateTime? DateConfirmed_2 { get; set; }
        #endif

        int? _ConfirmedBy_1;
        /// <summary>
        /// အတည်ပြုသူ (အမည်/ရာထူး/ဌာန)
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? ConfirmedBy_1 { get { return _ConfirmedBy_1; } set { _ConfirmedBy_1 = value; } }
        #endif

        int? _ConfirmedBy_2;
        /// <summary>
        /// အတည်ပြုသူ (အမည်/ရာထူး/ဌာန)
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? ConfirmedBy_2 { get { return _ConfirmedBy_2; } set { _ConfirmedBy_2 = value; } }
        #endif

        int? _BillDetailsFK_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? BillDetailsFK_1 { get { return _BillDetailsFK_1; } set { _BillDetailsFK_1 = value; } }
        #endif

        int? _BillDetailsFK_2;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public int? BillDetailsFK_2 { get { return _BillDetailsFK_2; } set { _BillDetailsFK_2 = value; } }
        #endif

        decimal? _TotalIssuingExpensesAndCommission_1;
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public decimal? TotalIssuingExpensesAndCommission_1 { get { return _TotalIssuingExpensesAndCommission_1; } set { _TotalIssuingExpensesAndCommission_1 = value; } }
        public decimal? TotalIssuingExpensesAndCommission_2 { get; set; }
        #endif

        /// <summary>
        /// Stored procedure name used by Search.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        private string _SysDataSP = "Pro_tbCacCompanyLien";

        /// <summary>
        /// Stored procedure call text built from the values of this search model
        /// </summary>
        #if REPEAT // built in CacCompanyLien_Search.Criteria.cs
        public string Search()
        {
            string storedProcedure = "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + (EntryID_1.HasValue ? ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2.HasValue ? ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (CacCompanyFK_1.HasValue ? ",@CacCompanyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_1.ToString(), true) : "")
                    + (CacCompanyFK_2.HasValue ? ",@CacCompanyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_2.ToString(), true) : "")
                    + (LienTypeFK_1.HasValue ? ",@LienTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(LienTypeFK_1.ToString(), true) : "")
                    + (LienTypeFK_2.HasValue ? ",@LienTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(LienTypeFK_2.ToString(), true) : "")
                    + (LienStartDate_1.HasValue ? ",@LienStartDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LienStartDate_1)) : "")
                    + (LienStartDate_2.HasValue ? ",@LienStartDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LienStartDate_2)) : "")
                    + (LienEndDate_1.HasValue ? ",@LienEndDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LienEndDate_1)) : "")
                    + (LienEndDate_2.HasValue ? ",@LienEndDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LienEndDate_2)) : "")
                    + (ShareholdersApprovalFK_1.HasValue ? ",@ShareholdersApprovalFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ShareholdersApprovalFK_1.ToString(), true) : "")
                    + (ShareholdersApprovalFK_2.HasValue ? ",@ShareholdersApprovalFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ShareholdersApprovalFK_2.ToString(), true) : "")
                    + (BodApproval_1.HasValue ? ",@BodApproval_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BodApproval_1.ToString(), true) : "")
                    + (BodApproval_2.HasValue ? ",@BodApproval_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BodApproval_2.ToString(), true) : "")
                    + (FilingDate_1.HasValue ? ",@FilingDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1)) : "")
                    + (FilingDate_2.HasValue ? ",@FilingDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2)) : "")
                    + (FiledBy_1.HasValue ? ",@FiledBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_1.ToString(), true) : "")
                    + (FiledBy_2.HasValue ? ",@FiledBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_2.ToString(), true) : "")
                    + (DateConfirmed_1.HasValue ? ",@DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) : "")
                    + (DateConfirmed_2.HasValue ? ",@DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) : "")
                    + (ConfirmedBy_1.HasValue ? ",@ConfirmedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true) : "")
                    + (ConfirmedBy_2.HasValue ? ",@ConfirmedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true) : "")
                    + (BillDetailsFK_1.HasValue ? ",@BillDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
                    + (BillDetailsFK_2.HasValue ? ",@BillDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
                    + (TotalIssuingExpensesAndCommission_1.HasValue ? ",@TotalIssuingExpensesAndCommission_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TotalIssuingExpensesAndCommission_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + (TotalIssuingExpensesAndCommission_2.HasValue ? ",@TotalIssuingExpensesAndCommission_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TotalIssuingExpensesAndCommission_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + "";


            return storedProcedure;
        }
        #endif

    }

}
