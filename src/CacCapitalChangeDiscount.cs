using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Common;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCacCapitalChangeDiscount", Schema = "dbo")]
    public partial class CacCapitalChangeDiscount
    {
        #if REPEAT // built in CacCapitalChangeDiscountModels.cs
        public static string SysDataSP { private get; set; } = "spSysData";
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalChangeDiscount',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #if REPEAT // built in CacCapitalChangeDiscountModels.cs
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalChangeDiscount',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@FirstSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalChangeDiscount',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@LastSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalChangeDiscount',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@PreviousSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalChangeDiscount',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@NextSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CacCapitalChangeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ValuationDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _DiscountPerShare;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        public CacCapitalChangeDiscount()
        {
        }
        #if REPEAT // built in CacCapitalChangeDiscountModels.cs
        public string _ModelName { get { return "CacCapitalChangeDiscount"; } }
        public string _TableName { get { return "tbCacCapitalChangeDiscount"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbCacCapitalChangeDiscount "; } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("null", "-").Replace("&entryID=-", "/").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("null", "-").Replace("&entryID=-", "/").Replace("&", "").Replace(":", ":\"").Replace(",", "\",").Replace("\"/", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/" + (EntryID >= 1 ? "&entryID=" + EntryID.ToString() + "&" : "")
            + (CacCapitalChangeFK < 1 ? "" : (withParents ? "&CacCapitalChangeCacCapitalChangeFK=" + CacCapitalChangeCacCapitalChangeFK.ToStringUrlParameters(withParents) + "&" : "&cacCapitalChangeFK=" + CacCapitalChangeFK.ToString() + "&"))
            + "&valuationDate=" + ValuationDate.ToString() + "&"
            + (DiscountPerShare == 0 ? "" : "&discountPerShare=" + DiscountPerShare.ToString() + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "&notes=" + Notes + "&")
            + (!CreatedBy.HasValue ? "" : "&createdBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "&createdOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "&updatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "&updatedOn=" + UpdatedOn.ToString() + "&")
            + "&isDeleted=" + IsDeleted.ToString() + "&"
            + "&sysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "&sysRef=" + SysRef + "&")
            + "&_=-";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/", "").Replace("&_=-", "").Replace("&", "");
        }
        private CacCapitalChange _CacCapitalChangeCacCapitalChangeFK;
        [InverseProperty("CacCapitalChangeDiscountCacCapitalChangeFKs")]
        [ForeignKey("CacCapitalChangeFK")]
        public virtual CacCapitalChange CacCapitalChangeCacCapitalChangeFK
        {
            get
            {
                if (CacCapitalChangeFK < 1) return null;
                if (_CacCapitalChangeCacCapitalChangeFK == null)
                {
                    _CacCapitalChangeCacCapitalChangeFK = DTO.CacCapitalChange_X("SELECT * FROM tbCacCapitalChange WHERE EntryID=" + CacCapitalChangeFK.ToString()).FirstOrDefault();
                }
                return _CacCapitalChangeCacCapitalChangeFK;
            }
        }
        public DateTime? DateApproved { get; set; }
    }

    public partial class CacCapitalChangeDiscount_Search
    {
        #if REPEAT // built in CacCapitalChangeDiscountModels.cs
        public string SysDataSP { private get; set; } = "spSysData";
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CacCapitalChangeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CacCapitalChangeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _ValuationDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _ValuationDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _DiscountPerShare_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _DiscountPerShare_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        public CacCapitalChangeDiscount_Search()
        {
        }
        public string Search()
        {
            return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalChangeDiscount'"
            + ",@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1.HasValue ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
            + (EntryID_2.HasValue ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
            + (CacCapitalChangeFK_1.HasValue ? (",@CacCapitalChangeFK_1=" + Utils.valNull(CacCapitalChangeFK_1.ToString(), true)) : "")
            + (CacCapitalChangeFK_2.HasValue ? (",@CacCapitalChangeFK_2=" + Utils.valNull(CacCapitalChangeFK_2.ToString(), true)) : "")
            + (ValuationDate_1.HasValue ? (",@ValuationDate_1=" + Utils.valNull(Utils.ToDateString(ValuationDate_1))) : "")
            + (ValuationDate_2.HasValue ? (",@ValuationDate_2=" + Utils.valNull(Utils.ToDateString(ValuationDate_2))) : "")
            + (DiscountPerShare_1.HasValue ? (",@DiscountPerShare_1=" + Utils.valNull(DiscountPerShare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
            + (DiscountPerShare_2.HasValue ? (",@DiscountPerShare_2=" + Utils.valNull(DiscountPerShare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "");
        }
    }
}
