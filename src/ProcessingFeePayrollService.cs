using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [Table("tbProcessingFeePayrollService", Schema = "dbo")]
    public partial class ProcessingFeePayrollService {

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __PayrollServicePaymentInstructionFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeePercent;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeMinAmount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeFixedAmount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeMaxAmount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal __MinTransAmount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __MaxTransAmount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? __CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? __UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool __IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long __SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string __SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __CustomerBankAccountFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool __IsAggregatorCharge;

        private PayrollServicePaymentInstruction _PayrollServicePaymentInstructionFK;
        private CustomerBankAccount _CustomerBankAccountFK;
        public ProcessingFeePayrollService() {}

        private static string _SysDataSP = "sp_ProcessingFeePayrollService_Data";
        public string _ModelName { get { return "ProcessingFeePayrollService"; } }
        public string _TableName { get { return "tbProcessingFeePayrollService"; } }
        public string _SelectSQL { get { return "sp_ProcessingFeePayrollService_Data"; } }

        public override string ToString() => this.ToStringUrlParameters(false).Replace("%lt;","=").Replace("%gt;","&").Replace("%amp;", "");

        public string ToStringJson(bool withParents = true) =>
            ToStringUrlParameters(withParents).Replace("%lt;", "=").Replace("%gt;", "&")
            .Replace("%amp;", "%")
            .Replace("%qt;", @"""")
            .Replace("<br>", "\r\n");

        public string ToStringUrlParameters(bool withParents = false) {
			return "&" + (
				this.EntryID<1?"":"&EntryID=" + this.EntryID.ToString() + "%amp;")
				+
				(this.PayrollServicePaymentInstructionFK==null ? "" : withParents 
				? "&lt;PayrollServicePaymentInstructionPayrollServicePaymentInstructionFK&gt;" + this.PayrollServicePaymentInstructionPayrollServicePaymentInstructionFK.ToStringUrlParameters(withParents) + "&lt;/PayrollServicePaymentInstructionPayrollServicePaymentInstructionFK&gt;" 
				: "&PayrollServicePaymentInstructionFK=" + this.PayrollServicePaymentInstructionFK.ToString() + "%amp;")
				+
				(this.ProcessingFeePercent==null ? "" : "&ProcessingFeePercent=" + this.ProcessingFeePercent.ToString() + "%amp;")
				+
				(this.ProcessingFeeMinAmount==null ? "" : "&ProcessingFeeMinAmount=" + this.ProcessingFeeMinAmount.ToString() + "%amp;")
				+
				(this.ProcessingFeeFixedAmount==null ? "" : "&ProcessingFeeFixedAmount=" + this.ProcessingFeeFixedAmount.ToString() + "%amp;")
				+
				(this.ProcessingFeeMaxAmount==null ? "" : "&ProcessingFeeMaxAmount=" + this.ProcessingFeeMaxAmount.ToString() + "%amp;")
				+
				(this.MinTransAmount == 0.0M ? "" : "&MinTransAmount=" + this.MinTransAmount.ToString() + "%amp;")
				+
				(this.MaxTransAmount==null ? "" : "&MaxTransAmount=" + this.MaxTransAmount.ToString() + "%amp;")
				+
				(this.CreatedBy==null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "%amp;")
				+
				(this.CreatedOn==null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "%amp;")
				+
				(this.UpdatedBy==null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "%amp;")
				+
				(this.UpdatedOn==null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "%amp;")
				+
				"&IsDeleted=" + this.IsDeleted.ToString() + "%amp;"
				+
				"&SysRowVersion=" + this.SysRowVersion.ToString() + "%amp;"
				+
				(string.IsNullOrEmpty(this.SysRef)?"":"&SysRef=" + this.SysRef + "%amp;")
				+
				(this.CustomerBankAccountFK==null ? "" : withParents 
				? "<CustomerBankAccountFK>" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "<CustomerBankAccountFK>" 
				: "&CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "%amp;")
				+
				"&IsAggregatorCharge=" + this.IsAggregatorCharge.ToString() + "%amp;"
				;
					
        }

        public string ToStringUrl() => this.ToStringUrlParameters(false).Replace("&", "").Replace("&EntryID=", "").Replace("%amp;", "");
        
        [InverseProperty("ProcessingFeePayrollServicePayrollServicePaymentInstructionFKs")]
        [ForeignKey("PayrollServicePaymentInstructionFK")]
        public virtual PayrollServicePaymentInstruction PayrollServicePaymentInstructionPayrollServicePaymentInstructionFK {
            get => this.PayrollServicePaymentInstructionFK == null ? null : this._PayrollServicePaymentInstructionFK 
			??= DTO.PayrollServicePaymentInstruction_X("SELECT * FROM tbPayrollServicePaymentInstruction WHERE EntryID = " + this.PayrollServicePaymentInstructionFK.ToString()).FirstOrDefault();
        }
		
        [InverseProperty("ProcessingFeePayrollServiceCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK {
            get => this.CustomerBankAccountFK == null ? null : this._CustomerBankAccountFK 
			??= DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault();
        }

        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " @act='x',@LoggedUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ", @LoggedUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ", @SearchText=" + Utils.valNull(search)
            + ", @CurrentPage=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @RecordsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " @act='x',@LoggedUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ", @LoggedUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ", @SearchText=" + Utils.valNull(search) 
			+ ", @FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " @act='x',@LoggedUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ", @LoggedUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ", @SearchText=" + Utils.valNull(search) 
			+ ", @LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " @act='x',@LoggedUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ", @LoggedUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ", @SearchText=" + Utils.valNull(search) 
			+ ", @PrevEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " @act='x',@LoggedUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ", @LoggedUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ", @SearchText=" + Utils.valNull(search)  
			+ ", @NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int? CustomerBankAccountFK { get; set; }
    	public int EntryID { get; set; }
    	public bool IsAggregatorCharge { get; set; }
    	public bool IsDeleted { get; set; }
    	public decimal? MaxTransAmount { get; set; }
    	public decimal MinTransAmount { get; set; }
    	public int? PayrollServicePaymentInstructionFK { get; set; }
    	public decimal? ProcessingFeeFixedAmount { get; set; }
    	public decimal? ProcessingFeeMaxAmount { get; set; }
    	public decimal? ProcessingFeeMinAmount { get; set; }
    	public decimal? ProcessingFeePercent { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    }

    
    public partial class ProcessingFeePayrollService_Search {

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __PayrollServicePaymentInstructionFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __PayrollServicePaymentInstructionFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeePercent_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeePercent_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeMinAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeMinAmount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeFixedAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeFixedAmount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeMaxAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __ProcessingFeeMaxAmount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __MinTransAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __MinTransAmount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __MaxTransAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? __MaxTransAmount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __CustomerBankAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __CustomerBankAccountFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? __IsAggregatorCharge_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? __IsAggregatorCharge_2;
        private string _SysDataSP = "sp_ProcessingFeePayrollService_Data";

        #if REPEAT // built in ProcessingFeePayrollService_Search.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
		
        #if REPEAT // built in ProcessingFeePayrollService_Search.cs
        public string Search() => "exec " + SysDataSP + " @act='x',@LoggedUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @LoggedUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
		+ (this.EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
		+ (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
		+ (this.PayrollServicePaymentInstructionFK_1 == null ? "" : ", @PayrollServicePaymentInstructionFK_1=" + Utils.valNull(this.PayrollServicePaymentInstructionFK_1.ToString(), true))
		+ (this.PayrollServicePaymentInstructionFK_2 == null ? "" : ", @PayrollServicePaymentInstructionFK_2=" + Utils.valNull(this.PayrollServicePaymentInstructionFK_2.ToString(), true))
		+ (this.ProcessingFeePercent_1 == null ? "" : ", @ProcessingFeePercent_1=" + Utils.valNull(this.ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeePercent_2 == null ? "" : ", @ProcessingFeePercent_2=" + Utils.valNull(this.ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeeMinAmount_1 == null ? "" : ", @ProcessingFeeMinAmount_1=" + Utils.valNull(this.ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeeMinAmount_2 == null ? "" : ", @ProcessingFeeMinAmount_2=" + Utils.valNull(this.ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeeFixedAmount_1 == null ? "" : ", @ProcessingFeeFixedAmount_1=" + Utils.valNull(this.ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeeFixedAmount_2 == null ? "" : ", @ProcessingFeeFixedAmount_2=" + Utils.valNull(this.ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeeMaxAmount_1 == null ? "" : ", @ProcessingFeeMaxAmount_1=" + Utils.valNull(this.ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.ProcessingFeeMaxAmount_2 == null ? "" : ", @ProcessingFeeMaxAmount_2=" + Utils.valNull(this.ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.MinTransAmount_1 == null ? "" : ", @MinTransAmount_1=" + Utils.valNull(this.MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.MinTransAmount_2 == null ? "" : ", @MinTransAmount_2=" + Utils.valNull(this.MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.MaxTransAmount_1 == null ? "" : ", @MaxTransAmount_1=" + Utils.valNull(this.MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.MaxTransAmount_2 == null ? "" : ", @MaxTransAmount_2=" + Utils.valNull(this.MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		+ (this.CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1=" + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true))
		+ (this.CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2=" + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true))
		+ (this.IsAggregatorCharge_1 == null ? "" : ", @IsAggregatorCharge_1=" + Utils.valNull(this.IsAggregatorCharge_1.ToString(), true))
		;
        #endif
    }
}
