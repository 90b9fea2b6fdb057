using System;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class WsBankAccountStmt_Search
    {
        public WsBankAccountStmt_Search()
        {
        }
        #if REPEAT // built in WsBankAccountStmt_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsBankApiFK_1 { get; set; }
        public int? WsBankApiFK_2 { get; set; }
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
        public DateTime? RequestDate_1 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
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
        string _SysDataSP = global::A.OTWB.B(1291732);
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in WsBankAccountStmt_Search.cs
        public string Search()
        {
            string SqlCommand = global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsBankApiFK_1 == null ? "" : global::A.OTWB.B(1291503) + ErpWeb.Services.MyCode.Utils.valNull(WsBankApiFK_1.ToString(), true)) + (WsBankApiFK_2 == null ? "" : global::A.OTWB.B(1291542) + ErpWeb.Services.MyCode.Utils.valNull(WsBankApiFK_2.ToString(), true)) + (BatchId_1 == null ? "" : global::A.OTWB.B(1019347) + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) + (CustomerId_1 == null ? "" : global::A.OTWB.B(313368) + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1, false)) + (Username_1 == null ? "" : global::A.OTWB.B(1017341) + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) + (Password_1 == null ? "" : global::A.OTWB.B(190829) + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)) + (AccountNumber_1 == null ? "" : global::A.OTWB.B(274096) + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) + (StartDate_1 == null ? "" : global::A.OTWB.B(195106) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) + (StartDate_2 == null ? "" : global::A.OTWB.B(195141) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) + (EndDate_1 == null ? "" : global::A.OTWB.B(195176) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1))) + (EndDate_2 == null ? "" : global::A.OTWB.B(195207) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2))) + (Hash_1 == null ? "" : global::A.OTWB.B(1034541) + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) + (RequestDate_1 == null ? "" : global::A.OTWB.B(454121) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))) + (RequestDate_2 == null ? "" : global::A.OTWB.B(454160) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))) + (Responsecode_1 == null ? "" : global::A.OTWB.B(1034566) + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) + (Responsedesc_1 == null ? "" : global::A.OTWB.B(1034607) + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) + (SenderFK_1 == null ? "" : global::A.OTWB.B(190321) + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + (SenderFK_2 == null ? "" : global::A.OTWB.B(190354) + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) + (DateConfirmed_1 == null ? "" : global::A.OTWB.B(191217) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) + (DateConfirmed_2 == null ? "" : global::A.OTWB.B(191260) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) + (CustomerMandateFK_1 == null ? "" : global::A.OTWB.B(224711) + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (CustomerMandateFK_2 == null ? "" : global::A.OTWB.B(224762) + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) + (IppFundingAccountFK_1 == null ? "" : global::A.OTWB.B(230384) + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (IppFundingAccountFK_2 == null ? "" : global::A.OTWB.B(230439) + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true));
            return SqlCommand;
        }
        #endif
    }
}
