using System;
using System.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#pragma warning disable CS0168
#pragma warning disable IDE1006

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AgentProduct.Mapped.cs
    [Table("tbAgentProduct", Schema = "dbo")]
    #endif
    public partial class AgentProduct
    {
        public AgentProduct() { }
        #if REPEAT // built in AgentProduct.Mapped.cs
        public string _ModelName { get { return "Agent Product"; } }
        public string _TableName { get { return "tbAgentProduct"; } }
        public string _SelectSQL { get { return "select * from tbAgentProduct"; } }
        public override string ToString() { return ToStringUrlParameters().Replace("Entry ID=0&", "").Replace("&", "").Replace("=0", ""); }
        public string ToStringJson(bool withParents = true) 
		{
			return ToStringUrlParameters(withParents).Replace("Entry ID=0&", "").Replace("=","':'").Replace("&","','").Replace("#","");
		}
        public string ToStringUrlParameters(bool withParents = false)
        {
            var str = ""
                + (EntryID >= 1 ? "Entry ID=" + EntryID.ToString() + "&" : "Entry ID=0&")
                + (string.IsNullOrEmpty(AgentProductName) ? "Agent Product Name=0&" : "Agent Product Name=" + AgentProductName + "&")
                + (!CommissionDuePercent.HasValue ? "Commission Due Percent=0&" : "Commission Due Percent=" + CommissionDuePercent.ToString() + "&")
                + (!CreatedBy.HasValue ? "Created By=0&" : "Created By=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "Created On=0&" : "Created On=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "Updated By=0&" : "Updated By=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "Updated On=0&" : "Updated On=" + UpdatedOn.ToString() + "&")
                + "Is Deleted=" + IsDeleted.ToString() + "&"
                + "Row Version=" + SysRowVersion.ToString() + "#";
            return str;
        }
        #endif
        public string ToStringUrl()
        {
            var str = ToStringUrlParameters()
                .Replace("&", "")
                .Replace("#", "")
                .Replace("=0", "");
            return str;
        }

        #if REPEAT // built in AgentProduct.Mapped.cs
        private static string _SysDataSP = "spSysData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                 + " 'AgentProduct',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ","
                 + Convert.ToString(pageNo, System.Globalization.CultureInfo.InvariantCulture) + ","
                 + Convert.ToString(pageSize, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentProduct',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",1," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentProduct',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",-1," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentProduct',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",-2," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                 + " 'AgentProduct',"
                 + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","
                 + MyCode.Utils.valNull(search) + ",2," + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public async virtual Task<ICollection<AgentBanking>> AgentBankingAgentProductFKs(string sqlFilter = "")
        {
            var tmpList = new List<AgentBanking>();
            var r = DTO.AgentBanking_X(sqlFilter + (sqlFilter == "" ? "" : ".and") + "(Agent Product FK:=" + EntryID + ",=)");
            for (var k = 0; k < r.Count; k++)
            {
                tmpList.Add(r[k]);
            }
            return tmpList;
        }
    }
}
