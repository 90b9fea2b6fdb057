using System;
using System.Web;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ContractAwardMilestone.Mapped.cs
    [Table("tbContractAwardMilestone", Schema = "dbo")]
    #endif
    public partial class ContractAwardMilestone
    {
        public ContractAwardMilestone()
        {
        }

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public string _ModelName { get { return "ContractAwardMilestone"; } }
        public string _TableName { get { return "tbContractAwardMilestone"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbContractAwardMilestone"; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\r\n", "");
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\r\n", "").Replace("'", "\\'").Replace("&", "\\&");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + "EntryID:" + (EntryID < 1 ? "" : EntryID.ToString() + "")
                + ",MilestoneName:" + (string.IsNullOrEmpty(MilestoneName) ? "" : "\"" + MilestoneName + "\"")
                + ",CreatedBy:" + (!CreatedBy.HasValue ? "" : "" + CreatedBy.ToString() + "")
                + ",CreatedOn:" + (!CreatedOn.HasValue ? "" : "" + CreatedOn.ToString() + "")
                + ",UpdatedBy:" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy.ToString() + "")
                + ",UpdatedOn:" + (!UpdatedOn.HasValue ? "" : "" + UpdatedOn.ToString() + "")
                + ",IsDeleted:" + "\"" + this.IsDeleted + "\""
                + ",SysRowVersion:" + "\"" + SysRowVersion.ToString() + "\""
                + "}";
        }

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<JobContractPayment>> JobContractPaymentContractAwardMilestoneFKs(string sqlFilter = "")
        {
            return DTO.JobContractPayment_X("SELECT * FROM tbJobContractPayment WHERE tbJobContractPayment.ContractAwardMilestoneFK = " + this.EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public static string SysDataSP { private get; set; } = "dbo.Erp_API__WMTX_Data";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'First', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'Last', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'Previous', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ContractAwardMilestone.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'Next', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContractAwardMilestone_Search
    {
        public ContractAwardMilestone_Search()
        {
        }

        public string SysDataSP { private get; set; } = "dbo.Erp_API__WMTX_Data";
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                    ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                    ", " + Utils.valNull(MilestoneName_1, false)
                   ;
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string MilestoneName_1 { get; set; }
    }
}
