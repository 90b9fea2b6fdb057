using System.Linq;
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
    #if REPEAT // built in BillProvider.Mapped.cs
    [Table("tbBillProvider", Schema = "dbo")]
    #endif
    public partial class BillProvider {
		#if REPEAT // built in BillProvider.Mapped.cs
		public string _ModelName { get { return @"BillProvider"; } }
        public string _TableName { get { return @"tbBillProvider"; } }
        public string _SelectSQL { get { return @"SELECT * FROM tbBillProvider WITH(NOLOCK) "; } }
        public override string ToString() { return ToStringUrlParameters().Replace("=", ":").Replace("?", "{").Replace("&", ",\",\""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=", ":").Replace("?", "{").Replace("&", ",\",\"").Replace("$", "&").Replace("\"\"", "\"}"); }
		#endif
        public string ToStringUrlParameters(bool withParents = false) { return 
            "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&") + 
            (string.IsNullOrEmpty(BillProviderName) ? "" : "BillProviderName=" + BillProviderName + "&") + 
            (!CustomerFK.HasValue ? "" : withParents ? "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&") + 
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
            "IsDeleted=" + IsDeleted.ToString() + 
            "&SysRowVersion=" + SysRowVersion.ToString() + 
            "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") + "?"; }
        #if REPEAT // built in BillProvider.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("\"", "").Replace("&", "}"); }
        #endif
            
        #if REPEAT // built in BillProvider.Mapped.cs
        public virtual async Task<ICollection<BillService>> BillServiceBillProviderFKs(string sqlFilter = "") { return await DTO.BillService_X($"EntryID WITH (NOLOCK) WHERE BillProviderFK = {EntryID} {(string.IsNullOrEmpty(sqlFilter) ? "" : $"AND {sqlFilter}")}"); }
        #endif
        
        #if REPEAT // built in BillProvider.Mapped.cs
        [InverseProperty("BillProviderCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK.HasValue ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("EntryID WITH (NOLOCK) WHERE " + CustomerFK.ToString()).FirstOrDefault()) : null; } }
        private Customer _CustomerCustomerFK;
        #endif
        private static string _SysDataSP = "spA_UserExecute ";
        #if REPEAT // built in BillProvider.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.GetSessionValue(Sessions.SessionID, "1")+ ", \"ALL\", \"" + Utils.valNull(search) + "\", \"1\", \"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\", \"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.GetSessionValue(Sessions.SessionID, "1")+ ", \"RowFirst\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.GetSessionValue(Sessions.SessionID, "1")+ ", \"RowLast\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.GetSessionValue(Sessions.SessionID, "1")+ ", \"RowPrevious\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return _SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.GetSessionValue(Sessions.SessionID, "1")+ ", \"RowNext\", \"" + Utils.valNull(search) + "\", \"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

		#if REPEAT // built in BillProvider.Mapped.cs
		public int EntryID { get; set; }
		public string BillProviderName { get; set; }
		public int? CustomerFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public Int64 SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif
	}

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BillProvider_Search {
		public int? EntryID_1 { get; set; }
		public string BillProviderName_1 { get; set; }
		public int? CustomerFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string BillProviderName_2 { get; set; }
		public int? CustomerFK_2 { get; set; }
        #region Search
        private string _SysDataSP = "spA_UserExecute ";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search() { return SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+ ", \"Search\"" + ", " + Utils.valNull(EntryID_1?.ToString(), true) + ", " + Utils.valNull(EntryID_2?.ToString(), true) + ", " + Utils.valNull(BillProviderName_1) + ", " + Utils.valNull(CustomerFK_1?.ToString(), true) + ", " + Utils.valNull(CustomerFK_2?.ToString(), true); }
        #endregion
    }
}
