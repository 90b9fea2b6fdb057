using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexUploadPmtSchIn_Search
    {
        #if REPEAT // built in WsSynenexUploadPmtSchIn_Search.Criteria.cs
        public string SysDataSP { private get; set; } = DTO.SysDataSP;
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsSynenexUploadPmtSchHdrFK_1 { get; set; }
        public int? WsSynenexUploadPmtSchHdrFK_2 { get; set; }
        public string Beneficiary_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string SortCode_1 { get; set; }
        public string Narration_1 { get; set; }
        public string Status_1 { get; set; }
        public string ErrorReason_1 { get; set; }
        public string TransactionId_1 { get; set; }
        public int? BeneficiaryFK_1 { get; set; }
        public int? BeneficiaryFK_2 { get; set; }
        public int? PayHistoryFK_1 { get; set; }
        public int? PayHistoryFK_2 { get; set; }
        public int? EmployeeNetPayFK_1 { get; set; }
        public int? EmployeeNetPayFK_2 { get; set; }
        public int? SelectionRowsFK_1 { get; set; }
        public int? SelectionRowsFK_2 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        public string Allatia_1 { get; set; }
        public DateTime? SynenexPostedDate_1 { get; set; }
        public DateTime? SynenexPostedDate_2 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? Eid_1 { get; set; }
        public int? Eid_2 { get; set; }
        public string AdditionalStatus_1 { get; set; }
        #endif
        public string Search()
        {
            string myLine;

            myLine = "SELECT * FROM dbo." + SysDataSP;
            myLine += " WHERE 1=1";
            myLine += " AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID);
            myLine += " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));


            myLine += EntryID_1.HasValue ? " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "";
            myLine += EntryID_2.HasValue ? " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "";

            myLine += WsSynenexUploadPmtSchHdrFK_1.HasValue ? " AND WsSynenexUploadPmtSchHdrFK >= " + Utils.valNull(WsSynenexUploadPmtSchHdrFK_1.ToString(), true) : "";
            myLine += WsSynenexUploadPmtSchHdrFK_2.HasValue ? " AND WsSynenexUploadPmtSchHdrFK <= " + Utils.valNull(WsSynenexUploadPmtSchHdrFK_2.ToString(), true) : "";

            myLine += Beneficiary_1 != null ? " AND Beneficiary LIKE " + Utils.valNull(Beneficiary_1, false) : "";

            myLine += Amount_1.HasValue ? " AND Amount >= " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            myLine += Amount_2.HasValue ? " AND Amount <= " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";

            myLine += AccountNumber_1 != null ? " AND AccountNumber LIKE " + Utils.valNull(AccountNumber_1, false) : "";

            myLine += SortCode_1 != null ? " AND SortCode LIKE " + Utils.valNull(SortCode_1, false) : "";

            myLine += Narration_1 != null ? " AND Narration LIKE " + Utils.valNull(Narration_1, false) : "";

            myLine += Status_1 != null ? " AND Status LIKE " + Utils.valNull(Status_1, false) : "";

            myLine += ErrorReason_1 != null ? " AND ErrorReason LIKE " + Utils.valNull(ErrorReason_1, false) : "";

            myLine += TransactionId_1 != null ? " AND TransactionId LIKE " + Utils.valNull(TransactionId_1, false) : "";

            myLine += BeneficiaryFK_1.HasValue ? " AND BeneficiaryFK >= " + Utils.valNull(BeneficiaryFK_1.ToString(), true) : "";
            myLine += BeneficiaryFK_2.HasValue ? " AND BeneficiaryFK <= " + Utils.valNull(BeneficiaryFK_2.ToString(), true) : "";

            myLine += PayHistoryFK_1.HasValue ? " AND PayHistoryFK >= " + Utils.valNull(PayHistoryFK_1.ToString(), true) : "";
            myLine += PayHistoryFK_2.HasValue ? " AND PayHistoryFK <= " + Utils.valNull(PayHistoryFK_2.ToString(), true) : "";

            myLine += EmployeeNetPayFK_1.HasValue ? " AND EmployeeNetPayFK >= " + Utils.valNull(EmployeeNetPayFK_1.ToString(), true) : "";
            myLine += EmployeeNetPayFK_2.HasValue ? " AND EmployeeNetPayFK <= " + Utils.valNull(EmployeeNetPayFK_2.ToString(), true) : "";

            myLine += SelectionRowsFK_1.HasValue ? " AND SelectionRowsFK >= " + Utils.valNull(SelectionRowsFK_1.ToString(), true) : "";
            myLine += SelectionRowsFK_2.HasValue ? " AND SelectionRowsFK <= " + Utils.valNull(SelectionRowsFK_2.ToString(), true) : "";

            myLine += IcePaymentFK_1.HasValue ? " AND IcePaymentFK >= " + Utils.valNull(IcePaymentFK_1.ToString(), true) : "";
            myLine += IcePaymentFK_2.HasValue ? " AND IcePaymentFK <= " + Utils.valNull(IcePaymentFK_2.ToString(), true) : "";

            myLine += Allatia_1 != null ? " AND Allatia LIKE " + Utils.valNull(Allatia_1, false) : "";

            myLine += SynenexPostedDate_1.HasValue ? " AND SynenexPostedDate >= " + Utils.valNull(Utils.ToDateString(SynenexPostedDate_1)) : "";
            myLine += SynenexPostedDate_2.HasValue ? " AND SynenexPostedDate <= " + Utils.valNull(Utils.ToDateString(SynenexPostedDate_2)) : "";

            myLine += ObjectsFK_1.HasValue ? " AND ObjectsFK >= " + Utils.valNull(ObjectsFK_1.ToString(), true) : "";
            myLine += ObjectsFK_2.HasValue ? " AND ObjectsFK <= " + Utils.valNull(ObjectsFK_2.ToString(), true) : "";

            myLine += Eid_1.HasValue ? " AND Eid >= " + Utils.valNull(Eid_1.ToString(), true) : "";
            myLine += Eid_2.HasValue ? " AND Eid <= " + Utils.valNull(Eid_2.ToString(), true) : "";

            myLine += AdditionalStatus_1 != null ? " AND AdditionalStatus LIKE " + Utils.valNull(AdditionalStatus_1, false) : "";

            return myLine;
        }
    }
}
