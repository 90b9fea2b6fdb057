using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WsZbCibUploadServiceTrans_Search
    {
        /// <summary>
        /// The sql stored procedure name, related to sysdata only
        /// </summary>
        #if REPEAT // built in WsZbCibUploadServiceTrans_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.uspSysData";
        #endif

        /// <summary>
        /// Dynamic Sql statement for <see cref="WsZbCibUploadServiceTrans"/>
        /// </summary>
        #if REPEAT // built in WsZbCibUploadServiceTrans_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " '" + "WsZbCibUploadServiceTrans" + "','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : " AND (EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " AND (EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (WsZbCibUploadServiceFK_1 == null ? "" : " AND (WsZbCibUploadServiceFK >= " + Utils.valNull(WsZbCibUploadServiceFK_1.ToString(), true))
                + (WsZbCibUploadServiceFK_2 == null ? "" : " AND (WsZbCibUploadServiceFK <= " + Utils.valNull(WsZbCibUploadServiceFK_2.ToString(), true))
                + (Amount_1 == null ? "" : " AND (Amount >= " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : " AND (Amount <= " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (BeneficiaryAccount_1 == null ? "" : " AND (BeneficiaryAccount LIKE N''" + Utils.valNull(BeneficiaryAccount_1, false))
                + (BeneficiaryBankCode_1 == null ? "" : " AND (BeneficiaryBankCode LIKE N''" + Utils.valNull(BeneficiaryBankCode_1, false))
                + (BeneficiaryName_1 == null ? "" : " AND (BeneficiaryName LIKE N''" + Utils.valNull(BeneficiaryName_1, false))
                + (DebitAccount_1 == null ? "" : " AND (DebitAccount LIKE N''" + Utils.valNull(DebitAccount_1, false))
                + (DebitCurrency_1 == null ? "" : " AND (DebitCurrency LIKE N''" + Utils.valNull(DebitCurrency_1, false))
                + (Payment_Due_Date_1 == null ? "" : " AND ([Payment_Due_Date] >= " + Utils.valNull(Utils.ToDateString(Payment_Due_Date_1)))
                + (Payment_Due_Date_2 == null ? "" : " AND ([Payment_Due_Date] < " + Utils.valNull(Utils.ToDateString(Payment_Due_Date_2)))
                + (TransactionRef_1 == null ? "" : " AND (TransactionRef LIKE N''" + Utils.valNull(TransactionRef_1, false))
                + (ResponseCode_1 == null ? "" : " AND (ResponseCode LIKE N''" + Utils.valNull(ResponseCode_1, false))
                + (ResponseDescription_1 == null ? "" : " AND (ResponseDescription LIKE N''" + Utils.valNull(ResponseDescription_1, false))
                + (BeneficiaryFK_1 == null ? "" : " AND (BeneficiaryFK >= " + Utils.valNull(BeneficiaryFK_1.ToString(), true))
                + (BeneficiaryFK_2 == null ? "" : " AND (BeneficiaryFK <= " + Utils.valNull(BeneficiaryFK_2.ToString(), true));
        }
        #endif
    }
}
