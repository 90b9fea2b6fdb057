using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbProbateAssetsDebtors", Schema = "dbo")]
    public partial class ProbateAssetsDebtors
    {
        public ProbateAssetsDebtors()
        {
        }

        private Probate _ProbateProbateFK;
        private Customer _CustomerCustomerFK;
        private ProbateAttachment _ProbateAttachmentProbateAttachmentFK;

        public string _ModelName { get { return "ProbateAssetsDebtors"; } }
        public string _TableName { get { return "tbProbateAssetsDebtors"; } }
        public string _SelectSQL { get { return "ta.* FROM tbProbateAssetsDebtors ta"; } }


        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("EntryID", "id").Replace("_DateFrom", "/?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
return ToStringUrlParameters(withParents).Replace("EntryID", "id").Replace("_DateFrom", "/?").Replace("=null", "=").Replace("=True", "=true").Replace("=False", "=false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
return "/?" + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID + "&") + (ProbateFK < 1 ? "" : (withParents ? "ProbateProbateFK=" + ProbateProbateFK.ToStringUrlParameters(withParents) + "&" : "ProbateFK=" + ProbateFK + "&")) + (CustomerFK < 1 ? "" : (withParents ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK + "&")) + "AmountReceivable=" + (AmountReceivable == 0 ? "&" : AmountReceivable + "&") + "DateDue=" + (DateDue == null ? "&" : DateDue + "&") + "Notes=" + (string.IsNullOrEmpty(Notes) ? "&" : Notes + "&") + (ProbateAttachmentFK == null ? "" : (withParents ? "ProbateAttachmentProbateAttachmentFK=" + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "&" : "ProbateAttachmentFK=" + ProbateAttachmentFK + "&")) + "CreatedBy=" + (CreatedBy == null ? "&" : CreatedBy + "&") + "CreatedOn=" + (CreatedOn == null ? "&" : CreatedOn + "&") + "UpdatedBy=" + (UpdatedBy == null ? "&" : UpdatedBy + "&") + "UpdatedOn=" + (UpdatedOn == null ? "&" : UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") + "&";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("/?", "").Replace("&", "").Replace("&", "");
        }

        [InverseProperty("ProbateAssetsDebtorsProbateFKs")]
        [ForeignKey("ProbateFK")]
        public virtual Probate ProbateProbateFK { get { return ProbateFK < 1 ? null : _ProbateProbateFK != null ? _ProbateProbateFK : _ProbateProbateFK = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID=" + ProbateFK).FirstOrDefault(); } }


        [ForeignKey("CustomerFK")]
        [InverseProperty("ProbateAssetsDebtorsCustomerFKs")]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK < 1 ? null : _CustomerCustomerFK != null ? _CustomerCustomerFK : _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK).FirstOrDefault(); } }


        [ForeignKey("ProbateAttachmentFK")]
        [InverseProperty("ProbateAssetsDebtorsProbateAttachmentFKs")]
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK { get { return ProbateAttachmentFK == null ? null : _ProbateAttachmentProbateAttachmentFK != null ? _ProbateAttachmentProbateAttachmentFK : _ProbateAttachmentProbateAttachmentFK = DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID=" + ProbateAttachmentFK).FirstOrDefault(); } }


        private static string _SysDataSP = "aspSysData";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'ProbateAssetsDebtors', @as_user = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @as_session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @as_SQL = " + Utils.valNull(search) + ", @as_page_no = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @as_page_size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'ProbateAssetsDebtors', @as_user = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @as_session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @as_SQL = " + Utils.valNull(search) + ", @as_row_first = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'ProbateAssetsDebtors', @as_user = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @as_session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @as_SQL = " + Utils.valNull(search) + ", @as_row_last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'ProbateAssetsDebtors', @as_user = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @as_session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @as_SQL = " + Utils.valNull(search) + ", @as_row_previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'ProbateAssetsDebtors', @as_user = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @as_session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @as_SQL = " + Utils.valNull(search) + ", @as_row_next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal AmountReceivable { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerFK { get; set; }
        public DateTime? DateDue { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        public int ProbateFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class ProbateAssetsDebtors_Search
    {
        public ProbateAssetsDebtors_Search()
        {
        }

        #if REPEAT // built in ProbateAssetsDebtors_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        private string _SysDataSP = "aspSysData";

        #if REPEAT // built in ProbateAssetsDebtors_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " 'ProbateAssetsDebtors', as_user = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", as_session = " + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (ProbateFK_1 == null ? "" : "&ProbateFK_1=" + Utils.valNull(ProbateFK_1.ToString(), true)) + (ProbateFK_2 == null ? "" : "&ProbateFK_2=" + Utils.valNull(ProbateFK_2.ToString(), true)) + (CustomerFK_1 == null ? "" : "&CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) + (CustomerFK_2 == null ? "" : "&CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)) + (AmountReceivable_1 == null ? "" : "&AmountReceivable_1=" + Utils.valNull(AmountReceivable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (AmountReceivable_2 == null ? "" : "&AmountReceivable_2=" + Utils.valNull(AmountReceivable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DateDue_1 == null ? "" : "&DateDue_1=" + Utils.valNull(DateDue_1.ToDateString())) + (DateDue_2 == null ? "" : "&DateDue_2=" + Utils.valNull(DateDue_2.ToDateString())) + (Notes_1 == null ? "" : "&Notes_1=" + Utils.valNull(Notes_1, false)) + (ProbateAttachmentFK_1 == null ? "" : "&ProbateAttachmentFK_1=" + Utils.valNull(ProbateAttachmentFK_1.ToString(), true)) + (ProbateAttachmentFK_2 == null ? "" : "&ProbateAttachmentFK_2=" + Utils.valNull(ProbateAttachmentFK_2.ToString(), true));
        }
        #endif
    }
}
