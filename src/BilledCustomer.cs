using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledCustomer", Schema="dbo")]
    public partial class BilledCustomer 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _customerfk;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billedcustomerclassfk;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _billgroupfk;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime _datestarted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _datestopped;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdby;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _createdon;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedby;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _updatedon;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isdeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysrowversion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysref;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _customerid;

        private Customer _BilledCustomerCustomerFK;
        private BilledCustomerClass _BilledCustomerBilledCustomerClassFK;
        private BillGroup _BilledCustomerBillGroupFK;

        public static string SysDataSP { get; } = MyCode.Consts.SysDataSP;
        public string _ModelName { get { return "BilledCustomer"; } }
        public string _TableName { get { return "tbBilledCustomer"; } }
        public string _SelectSQL { get { return "select * from dbo.vBilledCustomer"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("BilledCustomer?","").Replace("EntryID=","eid=").Replace("&","");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("BilledCustomer?","{&").Replace("EntryID=","eid=").Replace("{&","{\"").Replace("=","\":\"").Replace("&&","\"}").Replace("&","\",\"");
        }
        public string ToStringUrlParameters(bool withParents  = false)
        {
            return "BilledCustomer?" + ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&") + ((CustomerFK < 1) ? "" : (withParents)?"Customer=(" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ")":"CustomerFK=" + CustomerFK.ToString() + "&") + ((BilledCustomerClassFK == null) ? "" : (withParents)?"BilledCustomerClass=(" + BilledCustomerClassBilledCustomerClassFK.ToStringUrlParameters(withParents) + ")":"BilledCustomerClassFK=" + BilledCustomerClassFK.ToString() + "&") + ((BillGroupFK < 1) ? "" : (withParents)?"BillGroup=(" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + ")":"BillGroupFK=" + BillGroupFK.ToString() + "&") + "DateStarted=" + DateStarted.ToString() + "&" + ((DateStopped == null) ? "" : "DateStopped=" + DateStopped.ToString() + "&") + ((String.IsNullOrEmpty(Notes)) ? "" : "Notes=" + Notes + "&") + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + ((String.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&") + ((String.IsNullOrEmpty(CustomerId)) ? "" : "CustomerId=" + CustomerId + "&") + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("BilledCustomer?","").Replace("&","");
        }
        
        [DebuggerStepThrough]
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BillComplaints>> BillComplaintsBilledCustomerFKs(string sqlFilter = "")
        {
            return DTO.BillComplaints_X(sqlFilter + " and BilledCustomerFK=" + this.EntryID.ToString());
        }
        
        [DebuggerStepThrough]
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BilledCustomerAttachment>> BilledCustomerAttachmentBilledCustomerFKs(string sqlFilter = "")
        {
            return DTO.BilledCustomerAttachment_X(sqlFilter + " and BilledCustomerFK=" + this.EntryID.ToString());
        }
        
        [DebuggerStepThrough]
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BilledCustomerItemSchedule>> BilledCustomerItemScheduleBilledCustomerFKs(string sqlFilter = "")
        {
            return DTO.BilledCustomerItemSchedule_X(sqlFilter + " and BilledCustomerFK=" + this.EntryID.ToString());
        }
        
        [DebuggerStepThrough]
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BillHeader>> BillHeaderBilledCustomerFKs(string sqlFilter = "")
        {
            return DTO.BillHeader_X(sqlFilter + " and BilledCustomerFK=" + this.EntryID.ToString());
        }

        [ForeignKey("CustomerFK"), InverseProperty("BilledCustomerCustomerFKs")]
        public virtual Customer CustomerCustomerFK 
        {
            get
            {
                return (this.CustomerFK == null || this.CustomerFK < 1) ?null: _BilledCustomerCustomerFK ?? (this._BilledCustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("BilledCustomerClassFK"), InverseProperty("BilledCustomerBilledCustomerClassFKs")]
        public virtual BilledCustomerClass BilledCustomerClassBilledCustomerClassFK 
        {
            get
            {
                return (this.BilledCustomerClassFK == null) ?null: _BilledCustomerBilledCustomerClassFK ?? (this._BilledCustomerBilledCustomerClassFK = DTO.BilledCustomerClass_X("SELECT * FROM tbBilledCustomerClass WHERE EntryID = " + this.BilledCustomerClassFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("BillGroupFK"), InverseProperty("BilledCustomerBillGroupFKs")]
        public virtual BillGroup BillGroupBillGroupFK 
        {
            get
            {
                return (this.BillGroupFK < 1) ?null: _BilledCustomerBillGroupFK ?? (this._BilledCustomerBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + this.BillGroupFK.ToString()).FirstOrDefault());
            }
        }
        
        public static string ALL(string search = "",int pageNo = 1,int pageSize = 25) { 
            return "exec " + BilledCustomer.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") { 
            return "exec " + BilledCustomer.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@Search_firstID= " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") { 
            return "exec " + BilledCustomer.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@Search_lastID= " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") { 
            return "exec " + BilledCustomer.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@Search_previousID= " + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "") { 
            return "exec " + BilledCustomer.SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@Search_nextID= " + id.ToString(CultureInfo.InvariantCulture);
        }
        public int? AdjsutmentReasonFK { get; set; }
        public decimal Amount { get; set; }
        public int BillGroupFK { get; set; }
        public int? BillProcessDetailsFK { get; set; }
        public int? BilledCustomerClassFK { get; set; }
        public string BlockedBy { get; set; }
        public DateTime? BlockedOn { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerFK { get; set; }
        public string CustomerId { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public string Description { get; set; }
        public int EntryID { get; set; }
        public string ExemptionDescription { get; set; }
        public decimal? FineAmount { get; set; }
        public bool IsAdjusted { get; set; }
        public bool IsBlocked { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get { return _notes; } set { _notes = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class BilledCustomer_Search 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryid_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _customerfk_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _customerfk_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _datestarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _datestarted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billedcustomerclassfk_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billedcustomerclassfk_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billgroupfk_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billgroupfk_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _datestopped_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _datestopped_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _customerid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _customerid_2;
        private string _sysdatasp = BilledCustomer.SysDataSP;
       public BilledCustomer_Search() { }
       #if REPEAT // built in BilledCustomer_Search.cs
       public string Search()
       {
           return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ((EntryID_1 == null) ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((CustomerFK_1 == null) ? "" : ",@CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) + ((CustomerFK_2 == null) ? "" : ",@CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) + ((BilledCustomerClassFK_1 == null) ? "" : ",@BilledCustomerClassFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerClassFK_1.ToString(), true)) + ((BilledCustomerClassFK_2 == null) ? "" : ",@BilledCustomerClassFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerClassFK_2.ToString(), true)) + ((BillGroupFK_1 == null) ? "" : ",@BillGroupFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupFK_1.ToString(), true)) + ((BillGroupFK_2 == null) ? "" : ",@BillGroupFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupFK_2.ToString(), true)) + ((DateStarted_1 == null) ? "" : ",@DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) + ((DateStarted_2 == null) ? "" : ",@DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) + ((DateStopped_1 == null) ? "" : ",@DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1))) + ((DateStopped_2 == null) ? "" : ",@DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2))) + ((Notes_1 == null) ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + ((CustomerId_1 == null) ? "" : ",@CustomerId_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1, false));
       }
       #endif
    }
}
