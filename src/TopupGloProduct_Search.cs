using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TopupGloProduct_Search
    {
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        string _SysDataSP = "SP_SysData000";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return ""
                + SysDataSP
                + "?FU=" + "_Search" + "&ModelName=TopupGloProduct&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + ((EntryID_1 == null) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + ((EntryID_2 == null) ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + ((ProductId_1 == null) ? "" : "&ProductId_1=" + HttpUtility.UrlEncode(Utils.valNull(ProductId_1, false)))
                + ((ProductType_1 == null) ? "" : "&ProductType_1=" + HttpUtility.UrlEncode(Utils.valNull(ProductType_1, false)))
                + ((TopupGloRequestFK_1 == null) ? "" : "&TopupGloRequestFK_1=" + Utils.valNull(TopupGloRequestFK_1.ToString(), true))
                + ((TopupGloRequestFK_2 == null) ? "" : "&TopupGloRequestFK_2=" + Utils.valNull(TopupGloRequestFK_2.ToString(), true))
                + ((FixedAmount_1 == null) ? "" : "&FixedAmount_1=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((FixedAmount_2 == null) ? "" : "&FixedAmount_2=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((ParentFK_1 == null) ? "" : "&ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
                + ((ParentFK_2 == null) ? "" : "&ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))
                + ((NewValidity_1 == null) ? "" : "&NewValidity_1=" + Utils.valNull(NewValidity_1.ToString(), true))
                + ((NewValidity_2 == null) ? "" : "&NewValidity_2=" + Utils.valNull(NewValidity_2.ToString(), true))
                + ((NewDataPlan_1 == null) ? "" : "&NewDataPlan_1=" + HttpUtility.UrlEncode(Utils.valNull(NewDataPlan_1, false)))
                + ((OldValidity_1 == null) ? "" : "&OldValidity_1=" + Utils.valNull(OldValidity_1.ToString(), true))
                + ((OldValidity_2 == null) ? "" : "&OldValidity_2=" + Utils.valNull(OldValidity_2.ToString(), true))
                + ((OldDataPlan_1 == null) ? "" : "&OldDataPlan_1=" + HttpUtility.UrlEncode(Utils.valNull(OldDataPlan_1, false)))
                + ((GloPlanID_1 == null) ? "" : "&GloPlanID_1=" + Utils.valNull(GloPlanID_1.ToString(), true))
                + ((GloPlanID_2 == null) ? "" : "&GloPlanID_2=" + Utils.valNull(GloPlanID_2.ToString(), true))
                + ((ServiceProvider_1 == null) ? "" : "&ServiceProvider_1=" + HttpUtility.UrlEncode(Utils.valNull(ServiceProvider_1, false)))
                + ((Vendor_1 == null) ? "" : "&Vendor_1=" + HttpUtility.UrlEncode(Utils.valNull(Vendor_1, false)))
                + ((UserCommissionPercent_1 == null) ? "" : "&UserCommissionPercent_1=" + Utils.valNull(UserCommissionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((UserCommissionPercent_2 == null) ? "" : "&UserCommissionPercent_2=" + Utils.valNull(UserCommissionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((DateConfirmed_1 == null) ? "" : "&DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + ((DateConfirmed_2 == null) ? "" : "&DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                ;
        }
        #endif

        #region Attributes & Properties
        int? _EntryID_1;
        int? _EntryID_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif
        string _ProductId_1;
        string _ProductId_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public string ProductId_1 { get { return _ProductId_1; } set { _ProductId_1 = value; } }
        public string ProductId_2 { get { return _ProductId_2; } set { _ProductId_2 = value; } }
        #endif
        string _ProductType_1;
        string _ProductType_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public string ProductType_1 { get { return _ProductType_1; } set { _ProductType_1 = value; } }
        public string ProductType_2 { get { return _ProductType_2; } set { _ProductType_2 = value; } }
        #endif
        int? _TopupGloRequestFK_1;
        int? _TopupGloRequestFK_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public int? TopupGloRequestFK_1 { get { return _TopupGloRequestFK_1; } set { _TopupGloRequestFK_1 = value; } }
        public int? TopupGloRequestFK_2 { get { return _TopupGloRequestFK_2; } set { _TopupGloRequestFK_2 = value; } }
        #endif
        decimal? _FixedAmount_1;
        decimal? _FixedAmount_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public decimal? FixedAmount_1 { get { return _FixedAmount_1; } set { _FixedAmount_1 = value; } }
        public decimal? FixedAmount_2 { get { return _FixedAmount_2; } set { _FixedAmount_2 = value; } }
        #endif
        int? _ParentFK_1;
        int? _ParentFK_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public int? ParentFK_1 { get { return _ParentFK_1; } set { _ParentFK_1 = value; } }
        public int? ParentFK_2 { get { return _ParentFK_2; } set { _ParentFK_2 = value; } }
        #endif
        int? _NewValidity_1;
        int? _NewValidity_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public int? NewValidity_1 { get { return _NewValidity_1; } set { _NewValidity_1 = value; } }
        public int? NewValidity_2 { get { return _NewValidity_2; } set { _NewValidity_2 = value; } }
        #endif
        string _NewDataPlan_1;
        string _NewDataPlan_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public string NewDataPlan_1 { get { return _NewDataPlan_1; } set { _NewDataPlan_1 = value; } }
        public string NewDataPlan_2 { get { return _NewDataPlan_2; } set { _NewDataPlan_2 = value; } }
        #endif
        int? _OldValidity_1;
        int? _OldValidity_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public int? OldValidity_1 { get { return _OldValidity_1; } set { _OldValidity_1 = value; } }
        public int? OldValidity_2 { get { return _OldValidity_2; } set { _OldValidity_2 = value; } }
        #endif
        string _OldDataPlan_1;
        string _OldDataPlan_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public string OldDataPlan_1 { get { return _OldDataPlan_1; } set { _OldDataPlan_1 = value; } }
        public string OldDataPlan_2 { get { return _OldDataPlan_2; } set { _OldDataPlan_2 = value; } }
        #endif
        int? _GloPlanID_1;
        int? _GloPlanID_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public int? GloPlanID_1 { get { return _GloPlanID_1; } set { _GloPlanID_1 = value; } }
        public int? GloPlanID_2 { get { return _GloPlanID_2; } set { _GloPlanID_2 = value; } }
        #endif
        string _ServiceProvider_1;
        string _ServiceProvider_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public string ServiceProvider_1 { get { return _ServiceProvider_1; } set { _ServiceProvider_1 = value; } }
        public string ServiceProvider_2 { get { return _ServiceProvider_2; } set { _ServiceProvider_2 = value; } }
        #endif
        string _Vendor_1;
        string _Vendor_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public string Vendor_1 { get { return _Vendor_1; } set { _Vendor_1 = value; } }
        public string Vendor_2 { get { return _Vendor_2; } set { _Vendor_2 = value; } }
        #endif
        decimal? _UserCommissionPercent_1;
        decimal? _UserCommissionPercent_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public decimal? UserCommissionPercent_1 { get { return _UserCommissionPercent_1; } set { _UserCommissionPercent_1 = value; } }
        public decimal? UserCommissionPercent_2 { get { return _UserCommissionPercent_2; } set { _UserCommissionPercent_2 = value; } }
        #endif
        DateTime? _DateConfirmed_1;
        DateTime? _DateConfirmed_2;
        #if REPEAT // built in TopupGloProduct_Search.Criteria.cs
        public DateTime? DateConfirmed_1 { get { return _DateConfirmed_1; } set { _DateConfirmed_1 = value; } }
        public DateTime? DateConfirmed_2 { get { return _DateConfirmed_2; } set { _DateConfirmed_2 = value; } }
        #endif
        #endregion Attributes & Properties
    }
}
