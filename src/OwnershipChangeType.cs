/*
 * Maps an ownership change type row to a database table and renders it as query-string text in the
 * same flattened style as the other models. Its plot ownership change children are fetched on the
 * first call by querying on this row's EntryID, then cached on the instance. Static builders
 * combine a stored-procedure name held in a shared static field with the current session's user
 * and session IDs to form list and row-navigation requests. A companion search class builds a
 * filtered request from optional ID and name values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbOwnershipChangeType", Schema = "dbo")]
    public class OwnershipChangeType
    {
         public OwnershipChangeType () {}

        public string _ModelName { get { return "OwnershipChangeType"; } }
        public string _TableName { get { return "tbOwnershipChangeType"; } }
        public string _SelectSQL { get { return "NA_Pellarex_dmts_bS_OwnershipChangeType_Select"; } }


        /// <summary>
        /// Static default used through SysDataSP; changing it affects every instance and every
        /// static builder of this type.
        /// </summary>
        private static string _SysDataSP = "NA_Pellarex_gdsys_bS_SysData_All";

        public override string ToString()
        {
            // Strips every "Entry" and "=", so EntryID 3 with the name "Sale" becomes
            // "&3&OwnershipChangeTypeNameSale&..." rather than parseable parameters.
            return ToStringUrlParameters(withParents:false).Replace("http://tempuri.org/OwnershipChangeType", "").Replace("Entry", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Also turns each "&" into a quote-comma-quote separator; since there are no parent
            // keys, the output is the same whatever withParents is.
            return ToStringUrlParameters(withParents).Replace("http://tempuri.org/OwnershipChangeType", "").Replace("Entry", "").Replace("=", "").Replace("&", @""",""").Replace(@"""""" + Environment.NewLine,"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits EntryID only when it is at least 1 and the name only when it is non-empty; the
            // audit fields appear only when set. IsDeleted and SysRowVersion are always appended.
            // withParents is not read here.
            return "" + (EntryID < 1 ? "" : "&Entry" + EntryID.ToString() + "=") + (string.IsNullOrEmpty(OwnershipChangeTypeName) ? "" : "&OwnershipChangeTypeName=" + OwnershipChangeTypeName + "&") + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "";
        }        public string ToStringUrl()
        {
            // Removes every "&" and "=", running names and values together.
            return ToStringUrlParameters(withParents: false).Replace("&", "").Replace("=", "");
        }


        public int EntryID { get; set; }
        public string OwnershipChangeTypeName { get; set; }

        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }


        /// <summary>
        /// The body has no await, so the query runs synchronously. The first result is cached, and
        /// later calls return that same collection whatever sqlFilter they pass. The filter is
        /// appended directly after the EntryID digits, so it must begin with its own separator,
        /// such as a leading " AND ".
        /// </summary>
        public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangeOwnershipChangeTypeFKs(string sqlFilter = "")
        {
            return PlotOwnershipChangeOwnershipChangeTypeFKs_X != null ? PlotOwnershipChangeOwnershipChangeTypeFKs_X : (PlotOwnershipChangeOwnershipChangeTypeFKs_X = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE OwnershipChangeTypeFK=" + EntryID + sqlFilter));
        }
        private ICollection<PlotOwnershipChange> PlotOwnershipChangeOwnershipChangeTypeFKs_X;


        /// <summary>
        /// The setter changes the shared name for all later calls; the getter is private, so only
        /// this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return OwnershipChangeType._SysDataSP; } set { OwnershipChangeType._SysDataSP = value; } }
        /// <summary>
        /// Search text is URI-escaped after valNull, and the page values use invariant culture, so
        /// ALL("", 3, 50) ends in "&amp;PageNo=3&amp;PageSize=50".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""; }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext each produce the same string, carrying id as
        /// RecordID instead of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SearchModel=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&RecordID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class OwnershipChangeType_Search
    {
         public OwnershipChangeType_Search () {}

        private string _SysDataSP = "NA_Pellarex_gdsys_bS_SysData_All";
        /// <summary>
        /// Excluded from MVC model binding by the class's Bind attribute, so only code can change
        /// it from the default.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string OwnershipChangeTypeName_1 { get; set; }
        public string OwnershipChangeTypeName_2 { get; set; }


        public string Search()
        {
            // Null filters are left out entirely. The ID values pass through valNull with true and
            // are not escaped. The name value is passed to valNull with false and then
            // URI-escaped, so spaces and ampersands in it cannot break the parameter list.
            return "SearchModelSP=" + SysDataSP + "&SysSessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
                        + (EntryID_1 == null ? "" : ("&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))) 
                        + (EntryID_2 == null ? "" : ("&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))) 
                        + (OwnershipChangeTypeName_1 == null ? "" : ("&OwnershipChangeTypeName_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(OwnershipChangeTypeName_1, false)))) 
                        + "";
        }

    }
}
