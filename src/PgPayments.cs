using System.ComponentModel.DataAnnotations.Schema;
using System;


namespace ErpWeb.Services.Models
{
public partial class PgPayment_Search
    {

        public PgPayment_Search()
        {
            
        }

        private string _SysDataSP = A.OTWB.B(1298527);
        #if REPEAT // built in PgPayment_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

       
        public string Search()
        {
            return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) 
+ ", @SessionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
+(EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))  + (Id_1 == null ? "" : ", @Id_1=" + ErpWeb.Services.MyCode.Utils.valNull(Id_1, false))  + (ActionId_1 == null ? "" : ", @ActionId_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActionId_1, false))  + (Amount_1 == null ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1.ToString(), true)) + (Amount_2 == null ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2.ToString(), true))  + (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))  + (IsApproved_1 == null ? "" : ", @IsApproved_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsApproved_1.ToString(), true))  + (Status_1 == null ? "" : ", @Status_1=" + ErpWeb.Services.MyCode.Utils.valNull(Status_1, false))  + (AuthCode_1 == null ? "" : ", @AuthCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(AuthCode_1.ToString(), true)) + (AuthCode_2 == null ? "" : ", @AuthCode_2=" + ErpWeb.Services.MyCode.Utils.valNull(AuthCode_2.ToString(), true))  + (ResponseCode_1 == null ? "" : ", @ResponseCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1.ToString(), true)) + (ResponseCode_2 == null ? "" : ", @ResponseCode_2=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_2.ToString(), true))  + (ResponseSummary_1 == null ? "" : ", @ResponseSummary_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseSummary_1, false))  + (ThreeDS_1 == null ? "" : ", @ThreeDS_1=" + ErpWeb.Services.MyCode.Utils.valNull(ThreeDS_1, false))  + (IsFlagged_1 == null ? "" : ", @IsFlagged_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsFlagged_1.ToString(), true))  + (PgSourceFK_1 == null ? "" : ", @PgSourceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PgSourceFK_1.ToString(), true)) + (PgSourceFK_2 == null ? "" : ", @PgSourceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PgSourceFK_2.ToString(), true))  + (ProcessedOn_1 == null ? "" : ", @ProcessedOn_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ProcessedOn_1))) + (ProcessedOn_2 == null ? "" : ", @ProcessedOn_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ProcessedOn_2)))  + (Reference_1 == null ? "" : ", @Reference_1=" + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false))  + (PgProcessingFK_1 == null ? "" : ", @PgProcessingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PgProcessingFK_1.ToString(), true)) + (PgProcessingFK_2 == null ? "" : ", @PgProcessingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PgProcessingFK_2.ToString(), true))  + (Eci_1 == null ? "" : ", @Eci_1=" + ErpWeb.Services.MyCode.Utils.valNull(Eci_1.ToString(), true)) + (Eci_2 == null ? "" : ", @Eci_2=" + ErpWeb.Services.MyCode.Utils.valNull(Eci_2.ToString(), true))  + (SchemeId_1 == null ? "" : ", @SchemeId_1=" + ErpWeb.Services.MyCode.Utils.valNull(SchemeId_1, false))  + (PgLinksFK_1 == null ? "" : ", @PgLinksFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PgLinksFK_1.ToString(), true)) + (PgLinksFK_2 == null ? "" : ", @PgLinksFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PgLinksFK_2.ToString(), true)) ;
        }
    }

    [Table("tbPgProcessing", Schema = "dbo")]
    public partial class PgProcessing
    {

        public PgProcessing() {}
        
        private static string _SysDataSP = A.OTWB.B(1299510);
        public string _ModelName { get { return A.OTWB.B(1299161); } }
        public string _TableName { get { return A.OTWB.B(1299186); } }
        public string _SelectSQL { get { return A.OTWB.B(1299215); } }
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true) {
            return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) +
(this.EntryID < 1 ? A.OTWB.B(15109) : "EntryID=" + this.EntryID.ToString() + A.OTWB.B(6461)) +
(string.IsNullOrEmpty(this.RetrievalReferenceNumber) ? A.OTWB.B(1299341) : "RetrievalReferenceNumber=" + this.RetrievalReferenceNumber + A.OTWB.B(6461)) +
(string.IsNullOrEmpty(this.AcquirerTransactionId) ? A.OTWB.B(1299455) : "AcquirerTransactionId=" + this.AcquirerTransactionId + A.OTWB.B(6461)) +
(this.CreatedBy == null ? A.OTWB.B(15897) : "CreatedBy=" + this.CreatedBy.ToString() + A.OTWB.B(6461)) +
(this.CreatedOn == null ? A.OTWB.B(15957) : "CreatedOn=" + this.CreatedOn.ToString() + A.OTWB.B(6461)) +
(this.UpdatedBy == null ? A.OTWB.B(16017) : "UpdatedBy=" + this.UpdatedBy.ToString() + A.OTWB.B(6461)) +
(this.UpdatedOn == null ? A.OTWB.B(16077) : "UpdatedOn=" + this.UpdatedOn.ToString() + A.OTWB.B(6461)) +
A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(16137) + this.SysRowVersion.ToString() + A.OTWB.B(24877);
        }
        public string ToStringUrl(){
            return this.ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25){
            return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ", @Search="
+ErpWeb.Services.MyCode.Utils.valNull(search)
+ ", @pageNo="
+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
+ ", @pageSize="
+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowFirst(int id, string search = "") {
    return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ", @Search="
+ErpWeb.Services.MyCode.Utils.valNull(search)
+ ", @FirstID=" 
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

        public static string RowLast(int id, string search = ""){
            return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ", @Search="
+ErpWeb.Services.MyCode.Utils.valNull(search)
+ ", @LastID=" 
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ", @Search="
+ErpWeb.Services.MyCode.Utils.valNull(search)
+ ", @PreviousID="
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ", @Search="
+ErpWeb.Services.MyCode.Utils.valNull(search)
+ ", @NextID="
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AcquirerTransactionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
    }

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class PgProcessing_Search
    {

        public PgProcessing_Search()
        {
            
        }

        private string _SysDataSP = A.OTWB.B(1299510);
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

       
        public string Search()
        {
            return "exec " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) 
+ ", @SessionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
+(EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))  + (RetrievalReferenceNumber_1 == null ? "" : ", @RetrievalReferenceNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(RetrievalReferenceNumber_1, false))  + (AcquirerTransactionId_1 == null ? "" : ", @AcquirerTransactionId_1=" + ErpWeb.Services.MyCode.Utils.valNull(AcquirerTransactionId_1, false)) ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AcquirerTransactionId_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string RetrievalReferenceNumber_1 { get; set; }
    }
}
