using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in PaymentChannel.Mapped.cs
	[Table("tbPaymentChannel", Schema="dbo")]
	#endif
	public partial class PaymentChannel
	{
        #if REPEAT // built in PaymentChannel.Mapped.cs
        public string _ModelName { get { return "PaymentChannel"; } }
        public string _TableName { get { return "clPaymentChannel"; } }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public string _SelectSQL { get { return "exec ksp_Accounting_Banking_PaymentChannel_Row"; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", " ").Replace("&", ",").Replace("=", "=N'");
        }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", " ").Replace("&", ",").Replace("%20", " ").Replace("%27", "''").Replace("%3B", ";");
        }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                "PaymentChannelEntryID=" + (EntryID < 1?"":EntryID.ToString() + "'") +
                (string.IsNullOrEmpty(PaymentChannelName)?"": "&PaymentChannelName=" + PaymentChannelName + "'") +
                (CreatedBy == null?"": "&CreatedBy=" + CreatedBy.ToString() + "'") +
                (CreatedOn == null?"": "&CreatedOn=" + CreatedOn.ToString() + "'") +
                (UpdatedBy == null?"": "&UpdatedBy=" + UpdatedBy.ToString() + "'") +
                (UpdatedOn == null?"": "&UpdatedOn=" + UpdatedOn.ToString() + "'") + 
                "&PaymentChannelIsDeleted=" + IsDeleted.ToString() + 
                "&PaymentChannelSysRowVersion=" + SysRowVersion.ToString() +
                "";
        }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&PaymentChannel", "&").Replace("=", ":'");
        }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public virtual async Task<ICollection<BankDeposit>> BankDepositSendingChannelFKs(string sqlFilter = "")
        {
            BankDeposit_Controller ChildController = new BankDeposit_Controller();
            return await ChildController.ListAsync(MyCode.Utils.GetSqlFilter(ErpWeb.Services.PaymentChannel.BankDepositSendingChannelFK, EntryID, sqlFilter));
        }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public virtual async Task<ICollection<IceCheck>> IceCheckPaymentModeFKs(string sqlFilter = "")
        {
            IceCheck_Controller ChildController = new IceCheck_Controller();
            return await ChildController.ListAsync(MyCode.Utils.GetSqlFilter(ErpWeb.Services.PaymentChannel.IceCheckPaymentModeFK, EntryID, sqlFilter));
        }
        #endif

        private static string sysDataSP = "ksp_Accounting_Banking_PaymentChannel_Search";

        #if REPEAT // built in PaymentChannel.Mapped.cs
        static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #region Fields

		#if REPEAT // built in PaymentChannel.Mapped.cs
		public int EntryID { get; set; }
		public string PaymentChannelName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
		#endif
        
        #endregion

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @Search = " + Utils.valNull(search) +
            ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PaymentChannel.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @Search = " + Utils.valNull(search) +
            ", @FirstEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @Search = " + Utils.valNull(search) +
            ", @LastEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @Search = " + Utils.valNull(search) +
            ", @PreviousThanEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @Search = " + Utils.valNull(search) +
            ", @NextThanEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
