using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsBrarerexAccountStmt_Search
    {
        #region Model

        #if REPEAT // built in WsBrarerexAccountStmt_Search.cs
        public int? EntryID_1 { get; set; }
        public int? WsBrarerexApiFK_1 { get; set; }
        public string BatchId_1 { get; set; }
        public string CustomerId_1 { get; set; }
        public string Username_1 { get; set; }
        public string Password_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public string Hash_1 { get; set; }
        public string Responsecode_1 { get; set; }
        public string Responsedesc_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        public int? IppFundingAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexAccountStmt_Search.cs
        public int? EntryID_2 { get; set; }
        public int? WsBrarerexApiFK_2 { get; set; }
        public string BatchId_2 { get; set; }
        public string CustomerId_2 { get; set; }
        public string Username_2 { get; set; }
        public string Password_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public string Hash_2 { get; set; }
        public string Responsecode_2 { get; set; }
        public string Responsedesc_2 { get; set; }
        public int? SenderFK_2 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        public int? IppFundingAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsBrarerexAccountStmt_Search.cs
        public string SysDataSP { private get; set; } = "tbWsBrarerexAccountStmtSearch";
        #endif

        public string Search()
        {
            return  " exec " + SysDataSP + "..spSearch " +
                    " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                    ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                    (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (!WsBrarerexApiFK_1.HasValue ? "" : ", @WsBrarerexApiFK_1 = " + MyCode.Utils.valNull(WsBrarerexApiFK_1.ToString(), true)) +
                    (!WsBrarerexApiFK_2.HasValue ? "" : ", @WsBrarerexApiFK_2 = " + MyCode.Utils.valNull(WsBrarerexApiFK_2.ToString(), true)) +
                    (BatchId_1 == null ? "" : ", @BatchId_1 = " + MyCode.Utils.valNull(BatchId_1, false)) +
                    (CustomerId_1 == null ? "" : ", @CustomerId_1 = " + MyCode.Utils.valNull(CustomerId_1, false)) +
                    (Username_1 == null ? "" : ", @Username_1 = " + MyCode.Utils.valNull(Username_1, false)) +
                    (Password_1 == null ? "" : ", @Password_1 = " + MyCode.Utils.valNull(Password_1, false)) +
                    (AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + MyCode.Utils.valNull(AccountNumber_1, false)) +
                    (!StartDate_1.HasValue ? "" : ", @StartDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1))) +
                    (!StartDate_2.HasValue ? "" : ", @StartDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2))) +
                    (!EndDate_1.HasValue ? "" : ", @EndDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1))) +
                    (!EndDate_2.HasValue ? "" : ", @EndDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2))) +
                    (!RequestDate_1.HasValue ? "" : ", @RequestDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1))) +
                    (!RequestDate_2.HasValue ? "" : ", @RequestDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2))) +
                    (Hash_1 == null ? "" : ", @Hash_1 = " + MyCode.Utils.valNull(Hash_1, false)) +
                    (Responsecode_1 == null ? "" : ", @Responsecode_1 = " + MyCode.Utils.valNull(Responsecode_1, false)) +
                    (Responsedesc_1 == null ? "" : ", @Responsedesc_1 = " + MyCode.Utils.valNull(Responsedesc_1, false)) +
                    (!SenderFK_1.HasValue ? "" : ", @SenderFK_1 = " + MyCode.Utils.valNull(SenderFK_1.ToString(), true)) +
                    (!SenderFK_2.HasValue ? "" : ", @SenderFK_2 = " + MyCode.Utils.valNull(SenderFK_2.ToString(), true)) +
                    (!DateConfirmed_1.HasValue ? "" : ", @DateConfirmed_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1))) +
                    (!DateConfirmed_2.HasValue ? "" : ", @DateConfirmed_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2))) +
                    (!CustomerMandateFK_1.HasValue ? "" : ", @CustomerMandateFK_1 = " + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
                    (!CustomerMandateFK_2.HasValue ? "" : ", @CustomerMandateFK_2 = " + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
                    (!IppFundingAccountFK_1.HasValue ? "" : ", @IppFundingAccountFK_1 = " + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) +
                    (!IppFundingAccountFK_2.HasValue ? "" : ", @IppFundingAccountFK_2 = " + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true))
                  ;
        }

        #endregion Model
    }
}
