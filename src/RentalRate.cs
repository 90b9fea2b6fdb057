using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in RentalRate.Mapped.cs
    [Table("tbRentalRate", Schema = "dbo")]
    #endif
    public partial class RentalRate
    {
        public RentalRate()
        {

        }

        #if REPEAT // built in RentalRate.Mapped.cs
        public string _ModelName { get { return "RentalRate"; } }
        public string _TableName { get { return "tbRentalRate"; } }
        public string _SelectSQL { get { return "select RentalRateEntryID,RentalRateName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion from dbo.tbRentalRate"; } }
        #endif

        #if REPEAT // built in RentalRate.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\":", "\"' : ").Replace("\",", "', \"").Replace("/", "");
        }
        #endif

        #if REPEAT // built in RentalRate.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\":", "\"' : ").Replace("\",", "', \"").Replace("\",", "\", \"").Replace("null,", "null || \"\",").Replace("false,", "false || 0,");
        }
        #endif

        #if REPEAT // built in RentalRate.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string sSearch = "/";
            sSearch += "?_EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "/";
            sSearch += "?_RentalRateName=" + ((string.IsNullOrEmpty(RentalRateName)) ? "" : RentalRateName) + "/";
            sSearch += "?_CreatedBy=" + ((!CreatedBy.HasValue) ? "" : CreatedBy.ToString()) + "/";
            sSearch += "?_CreatedOn=" + ((!CreatedOn.HasValue) ? "" : CreatedOn.ToString()) + "/";
            sSearch += "?_UpdatedBy=" + ((!UpdatedBy.HasValue) ? "" : UpdatedBy.ToString()) + "/";
            sSearch += "?_UpdatedOn=" + ((!UpdatedOn.HasValue) ? "" : UpdatedOn.ToString()) + "/";
            sSearch += "?_IsDeleted=" + IsDeleted + "/";
            sSearch += "?_SysRowVersion=" + SysRowVersion + "/";
            return sSearch;
        }
        #endif

        #if REPEAT // built in RentalRate.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/", "").Replace("?_", "").Replace("/", "");
        }
        #endif

        #if REPEAT // built in RentalRate.Mapped.cs
        public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangeRentalRateFKs(string sqlFilter = "")
        {
            return await PlotOwnershipChange.SelectWhere("RentalRateEntryID = " + this.EntryID.ToString(CultureInfo.InvariantCulture) + "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));

        }
        #endif

        private static string _SysDataSP = "sp_RentalRate";
        #if REPEAT // built in RentalRate.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'all',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'first',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'last',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'previous',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'next',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",null,null,null,null,null,null,null,null," + Utils.valNull(search) + ",null,null," + id.ToString(CultureInfo.InvariantCulture) + "";
        }

    }
    public partial class RentalRate_Search
    {
        public RentalRate_Search()
        {

        }

        private string _SysDataSP = "sp_RentalRate";
        #if REPEAT // built in RentalRate_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "exec " + SysDataSP + " 'all',null," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + ((!EntryID_1.HasValue) ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) + "" + ((!EntryID_2.HasValue) ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) + "" + ((RentalRateName_1 == null) ? "" : "," + Utils.valNull(RentalRateName_1, false)) + "";
        }
        #endif
    }
}
