using System.Linq;
using System;
using System.Web;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbContractAwardee", Schema = "dbo")]
    public partial class ContractAwardee
    {
        private ContractAward _contractAwardContractAwardFK;
        private Customer _customerAwardeeFK;
        private ContractAwardRole _contractAwardRoleContractAwardRoleFK;

        public ContractAwardee()
        {
        }

        public string _ModelName { get { return "ContractAwardee"; } }
        public string _TableName { get { return "tbContractAwardee"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbContractAwardee"; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\r\n", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\r\n", "").Replace("'", "\\'").Replace("&", "\\&");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + "EntryID:" + (EntryID < 1 ? "" : EntryID.ToString() + "")
                + (ContractAwardFK < 1 ? "" : ",ContractAwardFK:" + (withParents ? "ContractAwardContractAwardFK:" + ContractAwardContractAwardFK.ToStringUrlParameters(withParents) + "}" : "RowAs:" + ContractAwardFK.ToString() + ""))
                + (AwardeeFK < 1 ? "" : ",AwardeeFK:" + (withParents ? "CustomerAwardeeFK:" + CustomerAwardeeFK.ToStringUrlParameters(withParents) + "}" : "RowAs:" + AwardeeFK.ToString() + ""))
                + ",DateStarted:" + "\"" + this.DateStarted + "\""
                + ",DateStopped:" + (!DateStopped.HasValue ? "" : "" + this.DateStopped + "")
                + ",ContractSum:" + (!ContractSum.HasValue ? "" : "" + ContractSum.ToString() + "")
                + (!ContractAwardRoleFK.HasValue ? "" : ",ContractAwardRoleFK:" + (withParents ? "ContractAwardRoleContractAwardRoleFK:" + ContractAwardRoleContractAwardRoleFK.ToStringUrlParameters(withParents) + "}" : "RowAs:" + ContractAwardRoleFK.ToString() + ""))
                + ",CreatedBy:" + (!CreatedBy.HasValue ? "" : "" + CreatedBy.ToString() + "")
                + ",CreatedOn:" + (!CreatedOn.HasValue ? "" : "" + CreatedOn.ToString() + "")
                + ",UpdatedBy:" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy.ToString() + "")
                + ",UpdatedOn:" + (!UpdatedOn.HasValue ? "" : "" + UpdatedOn.ToString() + "")
                + ",IsDeleted:" + "\"" + this.IsDeleted + "\""
                + ",SysRowVersion:" + "\"" + SysRowVersion.ToString() + "\""
                + ",SysRef:" + (string.IsNullOrEmpty(SysRef) ? "" : "\"" + SysRef + "\"")
                + "}";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        [ForeignKey("ContractAwardFK")]
        [InverseProperty("ContractAwardeeContractAwardFKs")]
        public virtual ContractAward ContractAwardContractAwardFK
        {
            get
            {
                if (ContractAwardFK < 1)
                    return null;
                return _contractAwardContractAwardFK ?? (_contractAwardContractAwardFK = DTO.ContractAward_X("SELECT * FROM tbContractAward WHERE tbContractAward.EntryID = " + ContractAwardFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("AwardeeFK")]
        [InverseProperty("ContractAwardeeAwardeeFKs")]
        public virtual Customer CustomerAwardeeFK
        {
            get
            {
                if (AwardeeFK < 1)
                    return null;
                return _customerAwardeeFK ?? (_customerAwardeeFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + AwardeeFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("ContractAwardRoleFK")]
        [InverseProperty("ContractAwardeeContractAwardRoleFKs")]
        public virtual ContractAwardRole ContractAwardRoleContractAwardRoleFK
        {
            get
            {
                if (!ContractAwardRoleFK.HasValue)
                    return null;
                return _contractAwardRoleContractAwardRoleFK ?? (_contractAwardRoleContractAwardRoleFK = DTO.ContractAwardRole_X("SELECT * FROM tbContractAwardRole WHERE tbContractAwardRole.EntryID = " + ContractAwardRoleFK.ToString()).FirstOrDefault());
            }
        }

        public static string SysDataSP { private get; set; } = "dbo.Erp_API__ContractAwardee_Data";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'First', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'Last', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'Previous', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'Next', " + id.ToString(CultureInfo.InvariantCulture);
        }
        public int AwardeeFK { get; set; }
        public int ContractAwardFK { get; set; }
        public int? ContractAwardRoleFK { get; set; }
        public decimal? ContractSum { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        public int Iid { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string Notes { get; set; }
        public string RequestUrl { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class ContractAwardee_Search
    {
        public ContractAwardee_Search()
        {
        }

        #if REPEAT // built in ContractAwardee_Search.cs
        public string SysDataSP { private get; set; } = "dbo.Erp_API__ContractAwardee_Data";
        #endif
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                    ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                    ", " + Utils.valNull(ContractAwardFK_1?.ToString(), true) +
                    ", " + Utils.valNull(ContractAwardFK_2?.ToString(), true) +
                    ", " + Utils.valNull(AwardeeFK_1?.ToString(), true) +
                    ", " + Utils.valNull(AwardeeFK_2?.ToString(), true) +
                    ", " + Utils.valNull(Utils.ToDateString(DateStarted_1)) +
                    ", " + Utils.valNull(Utils.ToDateString(DateStarted_2)) +
                    ", " + Utils.valNull(Utils.ToDateString(DateStopped_1)) +
                    ", " + Utils.valNull(Utils.ToDateString(DateStopped_2)) +
                    ", " + Utils.valNull(ContractSum_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                    ", " + Utils.valNull(ContractSum_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                    ", " + Utils.valNull(ContractAwardRoleFK_1?.ToString(), true) +
                    ", " + Utils.valNull(ContractAwardRoleFK_2?.ToString(), true)
                   ;
        }
    }
}
