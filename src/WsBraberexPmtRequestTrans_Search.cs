using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class WsBraberexPmtRequestTrans_Search {
        public WsBraberexPmtRequestTrans_Search() {
        }

        #region Search variables
        private string _SysDataSP = "tbWsBraberexPmtRequestTrans_X";
        #if REPEAT // built in WsBraberexPmtRequestTrans_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public int? EntryID_1{get;set;}
        public int? EntryID_2{get;set;}
        public int? WsBraberexPmtRequestFK_1{get;set;}
        public int? WsBraberexPmtRequestFK_2{get;set;}
        public int? uniqueId_1{get;set;}
        public int? uniqueId_2{get;set;}
        public string BankCode_1{get;set;}
        public string BankCode_2{get;set;}
        public string AccountID_1{get;set;}
        public string AccountID_2{get;set;}
        public string BeneficiaryName_1{get;set;}
        public string BeneficiaryName_2{get;set;}
        public string Narration_1{get;set;}
        public string Narration_2{get;set;}
        public decimal? Amount_1{get;set;}
        public decimal? Amount_2{get;set;}
        public int? BeneficiaryFK_1{get;set;}
        public int? BeneficiaryFK_2{get;set;}
        public string status_1{get;set;}
        public string status_2{get;set;}
        public string message_1{get;set;}
        public string message_2{get;set;}
        public int? IcePaymentFK_1{get;set;}
        public int? IcePaymentFK_2{get;set;}
        public int? EmployeeNetPayFK_1{get;set;}
        public int? EmployeeNetPayFK_2{get;set;}
        public DateTime? BraberexPostedDate_1{get;set;}
        public DateTime? BraberexPostedDate_2{get;set;}
        #endif
        private static string QuoteProcName(string name) {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++) {
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            }
            return String.Join(".", parts);
        }
        #if REPEAT // built in WsBraberexPmtRequestTrans_Search.Criteria.cs
        public string Search(){return "EXEC " + QuoteProcName(SysDataSP) + " @UID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
        + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(),true))
        + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(),true))
        + (!WsBraberexPmtRequestFK_1.HasValue ? "" : ", @WsBraberexPmtRequestFK_1 = " + MyCode.Utils.valNull(WsBraberexPmtRequestFK_1.ToString(),true))
        + (!WsBraberexPmtRequestFK_2.HasValue ? "" : ", @WsBraberexPmtRequestFK_2 = " + MyCode.Utils.valNull(WsBraberexPmtRequestFK_2.ToString(),true))
        + (!uniqueId_1.HasValue ? "" : ", @uniqueId_1 = " + MyCode.Utils.valNull(uniqueId_1.ToString(),true))
        + (!uniqueId_2.HasValue ? "" : ", @uniqueId_2 = " + MyCode.Utils.valNull(uniqueId_2.ToString(),true))
        + (BankCode_1 == null ? "" : ", @BankCode_1 = " + MyCode.Utils.valNull(BankCode_1,false))
        + (AccountID_1 == null ? "" : ", @AccountID_1 = " + MyCode.Utils.valNull(AccountID_1,false))
        + (BeneficiaryName_1 == null ? "" : ", @BeneficiaryName_1 = " + MyCode.Utils.valNull(BeneficiaryName_1,false))
        + (Narration_1 == null ? "" : ", @Narration_1 = " + MyCode.Utils.valNull(Narration_1,false))
        + (!Amount_1.HasValue ? "" : ", @Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
        + (!Amount_2.HasValue ? "" : ", @Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
        + (!BeneficiaryFK_1.HasValue ? "" : ", @BeneficiaryFK_1 = " + MyCode.Utils.valNull(BeneficiaryFK_1.ToString(),true))
        + (!BeneficiaryFK_2.HasValue ? "" : ", @BeneficiaryFK_2 = " + MyCode.Utils.valNull(BeneficiaryFK_2.ToString(),true))
        + (status_1 == null ? "" : ", @status_1 = " + MyCode.Utils.valNull(status_1,false))
        + (message_1 == null ? "" : ", @message_1 = " + MyCode.Utils.valNull(message_1,false))
        + (!IcePaymentFK_1.HasValue ? "" : ", @IcePaymentFK_1 = " + MyCode.Utils.valNull(IcePaymentFK_1.ToString(),true))
        + (!IcePaymentFK_2.HasValue ? "" : ", @IcePaymentFK_2 = " + MyCode.Utils.valNull(IcePaymentFK_2.ToString(),true))
        + (!EmployeeNetPayFK_1.HasValue ? "" : ", @EmployeeNetPayFK_1 = " + MyCode.Utils.valNull(EmployeeNetPayFK_1.ToString(),true))
        + (!EmployeeNetPayFK_2.HasValue ? "" : ", @EmployeeNetPayFK_2 = " + MyCode.Utils.valNull(EmployeeNetPayFK_2.ToString(),true))
        + (!BraberexPostedDate_1.HasValue ? "" : ", @BraberexPostedDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BraberexPostedDate_1)))
        + (!BraberexPostedDate_2.HasValue ? "" : ", @BraberexPostedDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BraberexPostedDate_2)))
        ;}
        #endif
        #endregion
    }
}
