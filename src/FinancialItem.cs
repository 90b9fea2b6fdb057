using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using Dapper;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model for table dbo.tbFinancialItem
    /// </summary>
    [Table("tbFinancialItem", Schema = "dbo")]
    public partial class FinancialItem
    {
        #if REPEAT // built in FinancialItem.Mapped.cs
        public int EntryID { get; set; }
        public string FinancialItemName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        private static string _SysDataSP = @"SELECT tbFinancialItem.EntryID, tbFinancialItem.FinancialItemName, tbFinancialItem.CreatedBy, tbFinancialItem.CreatedOn, tbFinancialItem.UpdatedBy, tbFinancialItem.UpdatedOn, tbFinancialItem.IsDeleted, tbFinancialItem.SysRowVersion 
FROM tbFinancialItem";

        #if REPEAT // built in FinancialItem.Mapped.cs
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in FinancialItem.Mapped.cs
        public string _ModelName { get { return "FinancialItem"; } }
        public string _TableName { get { return "tbFinancialItem"; } }
        public string _SelectSQL { get { return @"SELECT tbFinancialItem.EntryID, tbFinancialItem.FinancialItemName, tbFinancialItem.CreatedBy, tbFinancialItem.CreatedOn, tbFinancialItem.UpdatedBy, tbFinancialItem.UpdatedOn, tbFinancialItem.IsDeleted, tbFinancialItem.SysRowVersion 
FROM tbFinancialItem"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("<", "&lt;").Replace("&apos;", "’").Replace("&quot;", "\"").Replace("\\", "\\\\");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            string u = ""
                + ""
                + (EntryID < 1 ? "" : "&EntryID_1=" + EntryID + "")
                + (string.IsNullOrEmpty(FinancialItemName) ? "&FinancialItemName=" : "&FinancialItemName=" + FinancialItemName + "")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted + ""
                + "&SysRowVersion=" + SysRowVersion + ""
                + "";

            return u;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters();
        }


        #if REPEAT // built in FinancialItem.Mapped.cs
        public virtual async Task<ICollection<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancialsFinancialItemFKs(string sqlFilter = "")
        {
            CacReturnsFinancials x = new CacReturnsFinancials();
            return await x.CacReturnsFinancialsFinancialItemFKs(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in FinancialItem.Mapped.cs
        public virtual async Task<ICollection<ErpWeb.Services.Models.CorporateFinancialDetails>> CorporateFinancialDetailsFinancialItemFKs(string sqlFilter = "")
        {
            CorporateFinancialDetails x = new CorporateFinancialDetails();
            return await x.CorporateFinancialDetailsFinancialItemFKs(this.EntryID, sqlFilter);
        }
        #endif


        // // For selects - used for [ALL](intPageNo, intPageSize)
        #if REPEAT // built in FinancialItem.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        // // For selects - used for RowFirst, RowLast, RowPrevious, RowNext
        #if REPEAT // built in FinancialItem.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowFirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowLastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowPreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowNextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


    }

    public partial class FinancialItem_Search
    {
        #if REPEAT // built in FinancialItem_Search.cs
        public int? EntryID_1 { get; set; }
        public string FinancialItemName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FinancialItemName_2 { get; set; }
        #endif
        private string _SysDataSP = @"SELECT tbFinancialItem.EntryID, tbFinancialItem.FinancialItemName, tbFinancialItem.CreatedBy, tbFinancialItem.CreatedOn, tbFinancialItem.UpdatedBy, tbFinancialItem.UpdatedOn, tbFinancialItem.IsDeleted, tbFinancialItem.SysRowVersion 
FROM tbFinancialItem";

        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        public FinancialItem_Search()
        {
        }

        public string Search()
        {
            string u = ""
            + "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (EntryID_1== null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "")
            + (EntryID_2== null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "")
            + (FinancialItemName_1 == null ? "" : ", @FinancialItemName_1=" + MyCode.Utils.valNull(FinancialItemName_1, false))
            + "";
            return u;
        }
    }
}
