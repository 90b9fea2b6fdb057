using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    //Database Schema: dbo, Table: tbWsSynenexCppMerchant

    [Table("tbWsSynenexCppMerchant", Schema = "dbo")]
    public class WsSynenexCppMerchant
    {
        public WsSynenexCppMerchant(){}

        public int EntryID {get; set;}
        public int WsSynenexCppApiFK {get; set;}
        public string MerchantName {get; set;}
        public string BatchId {get; set;}
        public string MerchantID {get; set;}
        public string MerchantPassword {get; set;}
        public int SenderFK {get; set;}
        public string GwayName {get; set;}
        public bool IsGwayFirst {get; set;}
        public int? IcePaymentFK {get; set;}
        public DateTime? DateConfirmed {get; set;}
        public int? CustomerMandateFK {get; set;}
        public int? CreatedBy {get; set;}
        public DateTime? CreatedOn {get; set;}
        public int? UpdatedBy {get; set;}
        public DateTime? UpdatedOn {get; set;}
        public bool IsDeleted {get; set;}
        public long SysRowVersion {get; set;}
        public string SysRef {get; set;}

        private WsSynenexCppApi _WsSynenexCppApiFK;
        private CustomerBankAccount _SenderFK;
        private IcePayment _IcePaymentFK;
        private CustomerMandate _CustomerMandateFK;
    
        public string _ModelName { get { return "WsSynenexCppMerchant"; }}
        public string _TableName { get { return "tbWsSynenexCppMerchant"; }}

        public string _SelectSQL { get { return "SELECT \r\n[WsSynenexCppMerchant1].[EntryID] AS [EntryID], \r\n[WsSynenexCppMerchant1].[WsSynenexCppApiFK] AS [WsSynenexCppApiFK], \r\n[WsSynenexCppMerchant1].[MerchantName] AS [MerchantName], \r\n[WsSynenexCppMerchant1].[BatchId] AS [BatchId], \r\n[WsSynenexCppMerchant1].[MerchantID] AS [MerchantID], \r\n[WsSynenexCppMerchant1].[MerchantPassword] AS [MerchantPassword], \r\n[WsSynenexCppMerchant1].[SenderFK] AS [SenderFK], \r\n[WsSynenexCppMerchant1].[GwayName] AS [GwayName], \r\n[WsSynenexCppMerchant1].[IsGwayFirst] AS [IsGwayFirst], \r\n[WsSynenexCppMerchant1].[IcePaymentFK] AS [IcePaymentFK], \r\n[WsSynenexCppMerchant1].[DateConfirmed] AS [DateConfirmed], \r\n[WsSynenexCppMerchant1].[CustomerMandateFK] AS [CustomerMandateFK], \r\n[WsSynenexCppMerchant1].[CreatedBy] AS [CreatedBy], \r\n[WsSynenexCppMerchant1].[CreatedOn] AS [CreatedOn], \r\n[WsSynenexCppMerchant1].[UpdatedBy] AS [UpdatedBy], \r\n[WsSynenexCppMerchant1].[UpdatedOn] AS [UpdatedOn], \r\n[WsSynenexCppMerchant1].[IsDeleted] AS [IsDeleted], \r\n[WsSynenexCppMerchant1].[SysRowVersion] AS [SysRowVersion], \r\n[WsSynenexCppMerchant1].[SysRef] AS [SysRef] \r\nFROM [dbo].[tbWsSynenexCppMerchant] AS [WsSynenexCppMerchant1]"; }} 

        public override string ToString(){return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&","");}
        
        public string ToStringJson(bool withParents = true){return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\"\"", "null").Replace("\":", "\": ").Replace("&", ", ");}
        
        public string ToStringUrlParameters(bool withParents = false) {return "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" + (WsSynenexCppApiFK >= 1 ? "WsSynenexCppApiFK=" + (withParents ? WsSynenexCppApiWsSynenexCppApiFK.ToStringUrlParameters(withParents) : WsSynenexCppApiFK.ToString()) + "&" : "") + (string.IsNullOrEmpty(MerchantName) ? "" : "MerchantName=" + MerchantName + "&") + (string.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "&") + (string.IsNullOrEmpty(MerchantID) ? "" : "MerchantID=" + MerchantID + "&") + (string.IsNullOrEmpty(MerchantPassword) ? "" : "MerchantPassword=******&") + (SenderFK >= 1 ? "SenderFK=" + (withParents ? CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) : SenderFK.ToString()) + "&" : "") + (string.IsNullOrEmpty(GwayName) ? "" : "GwayName=" + GwayName + "&") + "IsGwayFirst=" + IsGwayFirst + "&" + (IcePaymentFK == null ? "" : "IcePaymentFK=" + (withParents ? IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) : IcePaymentFK.ToString()) + "&" ) + (DateConfirmed == null ? "" : "DateConfirmed=" + DateConfirmed.ToString() + "&") + (CustomerMandateFK == null ? "" : "CustomerMandateFK=" + (withParents ? CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) : CustomerMandateFK.ToString()) + "&" ) + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";}
        public string ToStringUrl() { return ToStringUrlParameters().Replace("EntryID=", "").Replace("&", "");}

        //EntityChildrenLists
        public virtual async Task<ICollection<WsSynenexCppTrans>> WsSynenexCppTransWsSynenexCppMerchantFKs(string sqlFilter = "")
        {
            return null;
        }

        //EntityParents
        [ForeignKey("WsSynenexCppApiFK")]
        [InverseProperty("WsSynenexCppMerchantWsSynenexCppApiFKs")]
        public virtual WsSynenexCppApi WsSynenexCppApiWsSynenexCppApiFK {
            get { return (WsSynenexCppApiFK >= 1 ? 
            _WsSynenexCppApiFK  == null ? _WsSynenexCppApiFK = DTO.WsSynenexCppApi_X("SELECT * FROM tbWsSynenexCppApi WHERE EntryID=" + WsSynenexCppApiFK).FirstOrDefault() : _WsSynenexCppApiFK
            : null); } 
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsSynenexCppMerchantSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK {
            get { return (SenderFK >= 1 ? 
            _SenderFK  == null ? _SenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK).FirstOrDefault() : _SenderFK
            : null); } 
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsSynenexCppMerchantIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK {
            get { return (IcePaymentFK != null ? 
            _IcePaymentFK  == null ? _IcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK).FirstOrDefault() : _IcePaymentFK
            : null); } 
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsSynenexCppMerchantCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK {
            get { return (CustomerMandateFK != null ? 
            _CustomerMandateFK  == null ? _CustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK).FirstOrDefault() : _CustomerMandateFK
            : null); } 
        }

        public static string SysDataSP { set { SysDataSP_BF = value;} private get {return SysDataSP_BF;}} 
        private static string SysDataSP_BF = "WsSynenexCppMerchantReadAllJSON"; 
        public static string ALL (string search = "",int pageNo = 1, int pageSize = 25){return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",  N" + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowFirst(int id, string search = "") {return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",  N" + Utils.valNull(search) + ", 1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowLast(int id, string search = "") {return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",  N" + Utils.valNull(search) + ", 1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowPrevious(int id, string search = "") {return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",  N" + Utils.valNull(search) + ", 1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        public static string RowNext(int id, string search = "") {return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",  N" + Utils.valNull(search) + ", 1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
    }
    
    public partial class WsSynenexCppMerchant_Search  {
        #if REPEAT // built in WsSynenexCppMerchant_Search.cs
        public string SysDataSP { set { SysDataSP_BF = value;} private get {return SysDataSP_BF;}} 
        #endif
        private string SysDataSP_BF = "WsSynenexCppMerchantReadAllJSON"; 
        #if REPEAT // built in WsSynenexCppMerchant_Search.cs
        public int? EntryID_1 {get; set;}
        public int? EntryID_2 {get; set;}
        public int? WsSynenexCppApiFK_1 {get; set;}
        public int? WsSynenexCppApiFK_2 {get; set;}
        public string MerchantName_1 {get; set;}
        public string MerchantName_2 {get; set;}
        public string BatchId_1 {get; set;}
        public string BatchId_2 {get; set;}
        public string MerchantID_1 {get; set;}
        public string MerchantID_2 {get; set;}
        public string MerchantPassword_1 {get; set;}
        public string MerchantPassword_2 {get; set;}
        public int? SenderFK_1 {get; set;}
        public int? SenderFK_2 {get; set;}
        public string GwayName_1 {get; set;}
        public string GwayName_2 {get; set;}
        public bool? IsGwayFirst_1 {get; set;}
        public bool? IsGwayFirst_2 {get; set;}
        public int? IcePaymentFK_1 {get; set;}
        public int? IcePaymentFK_2 {get; set;}
        public DateTime? DateConfirmed_1 {get; set;}
        public DateTime? DateConfirmed_2 {get; set;}
        public int? CustomerMandateFK_1 {get; set;}
        public int? CustomerMandateFK_2 {get; set;}
        #endif
    
        #if REPEAT // built in WsSynenexCppMerchant_Search.cs
        public string Search(){return 
                "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +   (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +   (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +   (WsSynenexCppApiFK_1 == null ? "" : ", @WsSynenexCppApiFK_1=" + Utils.valNull(WsSynenexCppApiFK_1.ToString(), true)) +   (WsSynenexCppApiFK_2 == null ? "" : ", @WsSynenexCppApiFK_2=" + Utils.valNull(WsSynenexCppApiFK_2.ToString(), true)) +   (MerchantName_1 == null ? "" : ", @MerchantName_1=N" + Utils.valNull(MerchantName_1, false)) +   (BatchId_1 == null ? "" : ", @BatchId_1=N" + Utils.valNull(BatchId_1, false)) +   (MerchantID_1 == null ? "" : ", @MerchantID_1=N" + Utils.valNull(MerchantID_1, false)) +   (MerchantPassword_1 == null ? "" : ", @MerchantPassword_1=N" + Utils.valNull(MerchantPassword_1, false)) +   (SenderFK_1 == null ? "" : ", @SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true)) +   (SenderFK_2 == null ? "" : ", @SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true)) +   (GwayName_1 == null ? "" : ", @GwayName_1=N" + Utils.valNull(GwayName_1, false)) +   (IsGwayFirst_1 == null ? "" : ", @IsGwayFirst_1=" + Utils.valNull(IsGwayFirst_1.ToString(), true)) +   (IcePaymentFK_1 == null ? "" : ", @IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) +   (IcePaymentFK_2 == null ? "" : ", @IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) +   (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) + "") +   (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) + "") +   (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) +   (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) +  "";}
        #endif
    }

}
