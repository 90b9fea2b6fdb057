using System.Linq;
using System.Globalization;
#pragma warning disable 1591
#pragma warning disable 649

using System;
using System.Collections.Generic;
#if vNetCoreOrGreater
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using System.Threading.Tasks;
#else
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Threading.Tasks;
#endif

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region BillPayment
    [Table("tbBillPayment", Schema = "dbo")]
    public partial class BillPayment
    {
        public BillPayment() { }

        #region DAPPER & ToString
        public string _ModelName { get { return "BillPayment"; } }
        public string _TableName { get { return "tbBillPayment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbBillPayment"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("&pPaging.Sort", "&pPagingSort").Replace("&pPaging.Order", "&pPagingOrder").Replace("&pPaging", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (this.EntryID < 1 ? "" : "&pEntryID=" + this.EntryID.ToString() + "")
                + (this.BillTrackerFK < 1 ? "" : (withParents == false)
                    ?   "&pBillTrackerFK=" + this.BillTrackerFK.ToString() + ""
                    :   "&pBillTrackerBillTrackerFK=" + this.BillTrackerBillTrackerFK.ToStringUrlParameters(withParents)
                    )
                + (this.AmountPaid == 0 ? "" : "&pAmountPaid=" + this.AmountPaid.ToString() + "")
                + "&pDatePaid=" + this.DatePaid.ToString() + ""
                + (this.PaidBy < 1 ? "" : (withParents == false)
                    ?   "&pPaidBy=" + this.PaidBy.ToString() + ""
                    :   "&pChatUserPaidBy=" + this.ChatUserPaidBy.ToStringUrlParameters(withParents)
                    )
                + (this.PmtCount == null ? "" : "&pPmtCount=" + this.PmtCount.ToString() + "")
                + (string.IsNullOrEmpty(this.PmtRef) ? "" : "&pPmtRef=" + this.PmtRef + "")
                + (this.CreatedBy == null ? "" : "&pCreatedBy=" + this.CreatedBy.ToString() + "")
                + (this.CreatedOn == null ? "" : "&pCreatedOn=" + this.CreatedOn.ToString() + "")
                + (this.UpdatedBy == null ? "" : "&pUpdatedBy=" + this.UpdatedBy.ToString() + "")
                + (this.UpdatedOn == null ? "" : "&pUpdatedOn=" + this.UpdatedOn.ToString() + "")
                + "&pIsDeleted=" + this.IsDeleted.ToString()
                + "&pSysRowVersion=" + this.SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(this.SysRef) ? "" : "&pSysRef=" + this.SysRef + "")
                
            ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion DAPPER & ToString

        #region One to One/Many associations

        private BillTracker _BillTrackerBillTrackerFK;
        [InverseProperty("BillPaymentBillTrackerFKs")]
        [ForeignKey("BillTrackerFK")]
        public virtual BillTracker BillTrackerBillTrackerFK
        {
            get {
                return this.BillTrackerFK >= 1 == false ? null : _BillTrackerBillTrackerFK ?? (_BillTrackerBillTrackerFK = DTO.BillTracker_X("SELECT * FROM tbBillTracker WHERE EntryID=" + this.BillTrackerFK.ToString()).FirstOrDefault());
            }
        }
        private ChatUser _ChatUserPaidBy;
        [InverseProperty("BillPaymentPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual ChatUser ChatUserPaidBy
        {
            get {
                return this.PaidBy >= 1 == false ? null : _ChatUserPaidBy ?? (_ChatUserPaidBy = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + this.PaidBy.ToString()).FirstOrDefault());
            }
        }
        
        public virtual async Task<ICollection<BillRePayment>> BillRePaymentBillPaymentFKs(string sqlFilter = "")
        {
            return EntryID < 1 ? null : DTO.BillRePayment_X("SELECT * FROM tbBillRePayment WHERE BillPaymentFK=" + EntryID.ToString() + sqlFilter);
        }
        #endregion One to One/Many associations

        #region Identity & associations
        [Key]
        public int EntryID { get; set; }
        public int BillTrackerFK { get; set; }
        public decimal AmountPaid { get; set; }
        public DateTime DatePaid { get; set; }
        public int PaidBy { get; set; }
        public int? PmtCount { get; set; }
        public string PmtRef { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        
        #endregion Identity & associations

        #region DTO methods
        private static string _SysDataSP = "spQxBillPayment_Search";
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "dbo." + SysDataSP
                + " @pSearch=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@pEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@pPaging_Search=" + Utils.valNull(search)
                + " ,@pPaging_PageNo=" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture)
                + " ,@pPaging_PageSize=" + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "dbo." + SysDataSP
                + " @pSearch=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@pEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@pPaging_Search=" + Utils.valNull(search)
                + " ,@pEntryID_START=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "dbo." + SysDataSP
                + " @pSearch=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@pEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@pPaging_Search=" + Utils.valNull(search)
                + " ,@pEntryID_END=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "dbo." + SysDataSP
                + " @pSearch=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@pEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@pPaging_Search=" + Utils.valNull(search)
                + " ,@pEntryID_PREVIOUS=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "dbo." + SysDataSP
                + " @pSearch=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@pEntryID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@pPaging_Search=" + Utils.valNull(search)
                + " ,@pEntryID_NEXT=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion DTO methods
        public decimal Amount { get; set; }
        public string DBTableName { get; set; } = "BillPayment";
        public DateTime Date { get; set; }
        public string Reference { get; set; }
    }
    #endregion BillPayment

    #region BillPayment_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillPayment_Search
    {
        public string Search()
        {
            // SqlStored Procedure parameters
            string sql = "dbo." + SysDataSP;

            sql += " @pSearch="+Utils.GetSessionValue(Sessions.UserEntryID);
            sql += " ,@pEntryID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sql += EntryID_1.HasValue ? " ,@pEntryID_1="+Utils.valNull(EntryID_1.ToString(), true) : "";
            sql += EntryID_2.HasValue ? " ,@pEntryID_2="+Utils.valNull(EntryID_2.ToString(), true) : "";
            sql += BillTrackerFK_1.HasValue ? " ,@pBillTrackerFK_1="+Utils.valNull(BillTrackerFK_1.ToString(), true) : "";
            sql += BillTrackerFK_2.HasValue ? " ,@pBillTrackerFK_2="+Utils.valNull(BillTrackerFK_2.ToString(), true) : "";
            sql += AmountPaid_1.HasValue ? " ,@pAmountPaid_1="+Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            sql += AmountPaid_2.HasValue ? " ,@pAmountPaid_2="+Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            sql += DatePaid_1.HasValue ? " ,@pDatePaid_1="+Utils.valNull(Utils.ToDateString(DatePaid_1)) : "";
            sql += DatePaid_2.HasValue ? " ,@pDatePaid_2="+Utils.valNull(Utils.ToDateString(DatePaid_2)) : "";
            sql += PaidBy_1.HasValue ? " ,@pPaidBy_1="+Utils.valNull(PaidBy_1.ToString(), true) : "";
            sql += PaidBy_2.HasValue ? " ,@pPaidBy_2="+Utils.valNull(PaidBy_2.ToString(), true) : "";
            sql += PmtCount_1.HasValue ? " ,@pPmtCount_1="+Utils.valNull(PmtCount_1.ToString(), true) : "";
            sql += PmtCount_2.HasValue ? " ,@pPmtCount_2="+Utils.valNull(PmtCount_2.ToString(), true) : "";
            sql += PmtRef_1 != null ? " ,@pPmtRef_1="+Utils.valNull(PmtRef_1) : "";
            return sql;
        }

        #region Fields

        private string _SysDataSP = "spQxBillPayment_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in BillPayment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BillTrackerFK_1 { get; set; }
        public int? BillTrackerFK_2 { get; set; }
        public decimal? AmountPaid_1 { get; set; }
        public decimal? AmountPaid_2 { get; set; }
        public DateTime? DatePaid_1 { get; set; }
        public DateTime? DatePaid_2 { get; set; }
        public int? PaidBy_1 { get; set; }
        public int? PaidBy_2 { get; set; }
        public int? PmtCount_1 { get; set; }
        public int? PmtCount_2 { get; set; }
        public string PmtRef_1 { get; set; }
        #endif
        #endregion Fields
    }
    #endregion BillPayment_Search
}
