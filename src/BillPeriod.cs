using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

#pragma warning disable CA1416

namespace ErpWeb.Services.Models {
    #if REPEAT // built in BillPeriod.Mapped.cs
    [Table("tbBillPeriod", Schema = "dbo")]
    #endif
    public partial class BillPeriod {
		#if REPEAT // built in BillPeriod.Mapped.cs
		public string _ModelName { get { return @"BillPeriod"; } }
        public string _TableName { get { return @"tbBillPeriod"; } }
        public string _SelectSQL { get { return @"SELECT * FROM tbBillPeriod WITH(NOLOCK) "; } }
        public override string ToString() { return ToStringUrlParameters().Replace("=", ":").Replace("?", "{").Replace("&", ",\",\""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=", ":").Replace("?", "{").Replace("&", ",\",\"").Replace("$", "&").Replace("\"\"", "\"}"); }
        public string ToStringUrlParameters(bool withParents = false) { return 
            "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&") + 
            (string.IsNullOrEmpty(BillPeriodName) ? "" : "BillPeriodName=" + BillPeriodName + "&") + 
            "Startdate=" + Startdate.ToString() + 
            "&" + "Enddate=" + Enddate.ToString() + "&" + 
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
            "IsDeleted=" + IsDeleted.ToString() + 
            "&SysRowVersion=" + SysRowVersion.ToString() + 
            ""; }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("\"", "").Replace("&", "}"); }
		#endif
            
        #if REPEAT // built in BillPeriod.Mapped.cs
        public virtual async Task<ICollection<BillTracker>> BillTrackerBillPeriodFKs(string sqlFilter = "") { return await DTO.BillTracker_X($"EntryID WITH (NOLOCK) WHERE BillPeriodFK = {EntryID} {(string.IsNullOrEmpty(sqlFilter) ? "" : $"AND {sqlFilter}")}"); }
        #endif
        
        private static string _SysDataSP = "spA_UserExecute ";
        #if REPEAT // built in BillPeriod.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"ALL\", \"" + Utils.valNull(search) + "\", \"1\", \"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\", \"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"RowFirst\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"RowLast\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"RowPrevious\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"RowNext\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

		#if REPEAT // built in BillPeriod.Mapped.cs
		public int EntryID { get; set; }
		public string BillPeriodName { get; set; }
		public DateTime Startdate { get; set; }
		public DateTime Enddate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public Int64 SysRowVersion { get; set; }
		#endif
	}

    public partial class BillPeriod_Search {
		#if REPEAT // built in BillPeriod_Search.cs
		public int? EntryID_1 { get; set; }
		public string BillPeriodName_1 { get; set; }
		public DateTime? Startdate_1 { get; set; }
		public DateTime? Enddate_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string BillPeriodName_2 { get; set; }
		public DateTime? Startdate_2 { get; set; }
		public DateTime? Enddate_2 { get; set; }
		#endif
        #region Search
        private string _SysDataSP = "spA_UserExecute ";
        #if REPEAT // built in BillPeriod_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search() { return SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"Search\"" + (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true): "") + (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) + ((BillPeriodName_1 == null) ? "" : ", " + Utils.valNull(BillPeriodName_1)) + (!Startdate_1.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(Startdate_1))) + (!Startdate_2.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(Startdate_2))) + (!Enddate_1.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(Enddate_1))) + (!Enddate_2.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(Enddate_2))); }
        #endif
        #endregion
    }
}
