using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorAccountStmt", Schema = "dbo")]
    public partial class WsElvedorAccountStmt
    {
        #region [-- Properties & Members --]
        // Properties
        public WsElvedorAccountStmt() { }
        private static string _SysDataSP = "erp.zsp_SysDataQuery";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName
        {
            get { return "WsElvedorAccountStmt"; }
        }
        public string _TableName
        {
            get { return "tbWsElvedorAccountStmt"; }
        }
        public string _SelectSQL
        {
            get { return "select * from dbo.tbWsElvedorAccountStmt"; }
        }

        // override base (object) methods
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", Char.ConvertFromUtf32(39)).Replace("|", Char.ConvertFromUtf32(34)).Replace("~","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", Char.ConvertFromUtf32(39)).Replace("|", Char.ConvertFromUtf32(34)).Replace("~", "").Replace("&", " and ").Replace("%","%25");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "~"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "~")
                + (WsElvedorApiFK < 1 ? "" : (withParents ? "WsElvedorApiWsElvedorApiFK=" + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + "$" : "WsElvedorApiFK=" + WsElvedorApiFK.ToString() + "~"))   
                + (string.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "~")  
                + (string.IsNullOrEmpty(CustomerId) ? "" : "CustomerId=" + CustomerId + "~")  
                + (string.IsNullOrEmpty(Username) ? "" : "Username=" + Username + "~")  
                + (string.IsNullOrEmpty(Password) ? "" : "Password=******~")  
                + (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "~")  
                + (!StartDate.HasValue ? "" : "StartDate=" + StartDate.ToString() + "~")            
                + (!EndDate.HasValue ? "" : "EndDate=" + EndDate.ToString() + "~")            
                + (string.IsNullOrEmpty(Hash) ? "" : "Hash=" + Hash + "~")  
                + (string.IsNullOrEmpty(Responsecode) ? "" : "Responsecode=" + Responsecode + "~")  
                + (string.IsNullOrEmpty(Responsedesc) ? "" : "Responsedesc=" + Responsedesc + "~")  
                + (SenderFK < 1 ? "" : (withParents ? "CustomerBankAccountSenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "$" : "SenderFK=" + SenderFK.ToString() + "~"))   
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "~")            
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "~")            
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "~")            
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "~")            
                + "IsDeleted=" + IsDeleted.ToString() + "~"            // true/false
                + "SysRowVersion=" + SysRowVersion.ToString() + "~"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "~")  
                + (!DateConfirmed.HasValue ? "" : "DateConfirmed=" + DateConfirmed.ToString() + "~")            
                + (!CustomerMandateFK.HasValue ? "" : (withParents ? "CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "$" : "CustomerMandateFK=" + CustomerMandateFK.ToString() + "~"))   
                + (!IppFundingAccountFK.HasValue ? "" : (withParents ? "IppFundingAccountIppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "$" : "IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "~"))   
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("~", "");
        }

        // Navigation properties

        public virtual async Task<ICollection<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTransWsElvedorAccountStmtFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.WsElvedorAccountStmtTrans("SELECT * FROM tbWsElvedorAccountStmtTrans WHERE WsElvedorAccountStmtFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + " order by EntryID");
        }
        #endregion [-- Properties & Members --]

        #region [-- Inversed Navigation properties --]

        private WsElvedorApi _WsElvedorApiWsElvedorApiFK;
        [ForeignKey("WsElvedorApiFK"), InverseProperty("WsElvedorAccountStmtWsElvedorApiFKs")]
        public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
        {
            get 
            {
                if (WsElvedorApiFK >= 1)
                    return _WsElvedorApiWsElvedorApiFK ?? (_WsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID=" + WsElvedorApiFK.ToString()).FirstOrDefault()); 
                else
                    return null; 
            }
        }
        private CustomerBankAccount _CustomerBankAccountSenderFK;
        [ForeignKey("SenderFK"), InverseProperty("WsElvedorAccountStmtSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get 
            {
                if (SenderFK >= 1)
                    return _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK.ToString()).FirstOrDefault()); 
                else
                    return null; 
            }
        }
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        [ForeignKey("CustomerMandateFK"), InverseProperty("WsElvedorAccountStmtCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get 
            {
                if (CustomerMandateFK != null)
                    return _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK.ToString()).FirstOrDefault()); 
                else
                    return null; 
            }
        }
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
        [ForeignKey("IppFundingAccountFK"), InverseProperty("WsElvedorAccountStmtIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get 
            {
                if (IppFundingAccountFK != null)
                    return _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK.ToString()).FirstOrDefault()); 
                else
                    return null; 
            }
        }
#endregion [-- Inverse Navigation Properties --]

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @entitytype='table',@jsonfilter='"
                + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@sessioncode='"
                + Utils.GetSessionValue(Sessions.SessionID, "")
                + "',@search=" + Utils.valNull(search)
                + ",@pageno=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pagesize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @entitytype='table',@jsonfilter='"
                + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@sessioncode='"
                + Utils.GetSessionValue(Sessions.SessionID, "")
                + "',@search=" + Utils.valNull(search)
                + ",@rowfirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @entitytype='table',@jsonfilter='"
                + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@sessioncode='"
                + Utils.GetSessionValue(Sessions.SessionID, "")
                + "',@search=" + Utils.valNull(search)
                + ",@rowlast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @entitytype='table',@jsonfilter='"
                + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@sessioncode='"
                + Utils.GetSessionValue(Sessions.SessionID, "")
                + "',@search=" + Utils.valNull(search)
                + ",@rowprevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @entitytype='table',@jsonfilter='"
                + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@sessioncode='"
                + Utils.GetSessionValue(Sessions.SessionID, "")
                + "',@search=" + Utils.valNull(search)
                + ",@rownext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get; set; }
        public string BatchId { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerId { get; set; }
        public int? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public DateTime? EndDate { get; set; }
        public int EntryID { get; set; }
        public string Hash { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public bool IsDeleted { get; set; }
        public string Password { get; set; }
        public string Responsecode { get; set; }
        public string Responsedesc { get; set; }
        public int SenderFK { get; set; }
        public DateTime? StartDate { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string Username { get; set; }
        public int WsElvedorApiFK { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorAccountStmt_Search
    {
        #if REPEAT // built in WsElvedorAccountStmt_Search.cs
        public WsElvedorAccountStmt_Search() { }
        #endif
        private string _SysDataSP = "erp.zsp_SysDataQuery";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in WsElvedorAccountStmt_Search.cs
        public string Search()
        {

            return
                "EXEC " + SysDataSP + " @entitytype='table',@jsonfilter='"
                + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@sessioncode='"
                + Utils.GetSessionValue(Sessions.SessionID,"") + "'"
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!WsElvedorApiFK_1.HasValue ? "" : ",@WsElvedorApiFK_1=" + Utils.valNull(WsElvedorApiFK_1.ToString(), true))
                + (!WsElvedorApiFK_2.HasValue ? "" : ",@WsElvedorApiFK_2=" + Utils.valNull(WsElvedorApiFK_2.ToString(), true))
                + (BatchId_1 == null ? "" : ",@BatchId_1=" + Utils.valNull(BatchId_1,false))
                + (CustomerId_1 == null ? "" : ",@CustomerId_1=" + Utils.valNull(CustomerId_1,false))
                + (Username_1 == null ? "" : ",@Username_1=" + Utils.valNull(Username_1,false))
                + (Password_1 == null ? "" : ",@Password_1=" + Utils.valNull(Password_1,false))
                + (AccountNumber_1 == null ? "" : ",@AccountNumber_1=" + Utils.valNull(AccountNumber_1,false))
                + (!StartDate_1.HasValue ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
                + (!StartDate_2.HasValue ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
                + (!EndDate_1.HasValue ? "" : ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
                + (!EndDate_2.HasValue ? "" : ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2)))
                + (Hash_1 == null ? "" : ",@Hash_1=" + Utils.valNull(Hash_1,false))
                + (Responsecode_1 == null ? "" : ",@Responsecode_1=" + Utils.valNull(Responsecode_1,false))
                + (Responsedesc_1 == null ? "" : ",@Responsedesc_1=" + Utils.valNull(Responsedesc_1,false))
                + (!SenderFK_1.HasValue ? "" : ",@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true))
                + (!SenderFK_2.HasValue ? "" : ",@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true))
                + (!DateConfirmed_1.HasValue ? "" : ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + (!DateConfirmed_2.HasValue ? "" : ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                + (!CustomerMandateFK_1.HasValue ? "" : ",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true))
                + (!CustomerMandateFK_2.HasValue ? "" : ",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true))
                + (!IppFundingAccountFK_1.HasValue ? "" : ",@IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                + (!IppFundingAccountFK_2.HasValue ? "" : ",@IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true))
                + "";
        }
        #endif

        #region [-- Search properties --]
        #if REPEAT // built in WsElvedorAccountStmt_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsElvedorApiFK_1 { get; set; }
        public int? WsElvedorApiFK_2 { get; set; }
        public string BatchId_1 { get; set; }
        public string CustomerId_1 { get; set; }
        public string Username_1 { get; set; }
        public string Password_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        public string Hash_1 { get; set; }
        public string Responsecode_1 { get; set; }
        public string Responsedesc_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public int? SenderFK_2 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        public int? IppFundingAccountFK_1 { get; set; }
        public int? IppFundingAccountFK_2 { get; set; }
        #endif
        #endregion [-- Search properties --]
    }
}
