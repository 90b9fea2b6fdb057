using System.Globalization;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Collections.Generic;

using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
#region Model Invoice Request Lpos
    // Invoice Request Lpo
	[Table("tbInvoiceRequestLpo", Schema = "dbo")]
    public partial class InvoiceRequestLpo
	{
        public string _ModelName { get { return "Invoice Request Lpo"; } }
        public string _TableName { get { return "tbInvoiceRequestLpo"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbInvoiceRequestLpo"; } }
		static string SysDataSP = "dbo.sp_Erp_Data ";

        public int EntryID { get; set; }
        public int InvoiceRequestFK { get; set; }
        public int InvoiceRequestQuotesFK { get; set; }
        public decimal ApprovedAmount { get; set; }
        public DateTime ExpectedDeliveryDate { get; set; }
        public int? CustomerBankAccountFK { get; set; }
        public int? AuthorisedBy { get; set; }
        public DateTime? AuthorisedDate { get; set; }
        public string AuthorisedCode { get; set; }
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public string ApprovalCode { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("'NULL'", "NULL").Replace("~", "?").Replace("&","");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("'NULL'", "NULL").Replace("~", "?").Replace("!", "'\"'").Replace("^", "\"'\"").Replace("@", "'");
		}
		
        public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
			(EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
			(InvoiceRequestFK < 1 ? "" : withParents ? "InvoiceRequestInvoiceRequestFK=" + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestFK=" + InvoiceRequestFK.ToString() + "&") +
			(InvoiceRequestQuotesFK < 1 ? "" : withParents ? "InvoiceRequestQuotesInvoiceRequestQuotesFK=" + InvoiceRequestQuotesInvoiceRequestQuotesFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestQuotesFK=" + InvoiceRequestQuotesFK.ToString() + "&") +
			(ApprovedAmount == 0 ? "" : "ApprovedAmount=" + this.ApprovedAmount.ToString() + "&") +
			"ExpectedDeliveryDate=" + ExpectedDeliveryDate.ToString() + "&" +
			(CustomerBankAccountFK == null ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&") +
			(AuthorisedBy == null ? "" : withParents ? "EmployeeAuthorisedBy=" + EmployeeAuthorisedBy.ToStringUrlParameters(withParents) + "&" : "AuthorisedBy=" + AuthorisedBy.ToString() + "&") +
			(AuthorisedDate == null ? "" : "AuthorisedDate=" + AuthorisedDate.ToString() + "&") +
			(String.IsNullOrEmpty(AuthorisedCode) ? "" : "AuthorisedCode=" + this.AuthorisedCode + "&") +
			(ApprovedBy == null ? "" : withParents ? "EmployeeApprovedBy=" + EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + ApprovedBy.ToString() + "&") +
			(ApprovalDate == null ? "" : "ApprovalDate=" + ApprovalDate.ToString() + "&") +
			(String.IsNullOrEmpty(ApprovalCode) ? "" : "ApprovalCode=" + this.ApprovalCode + "&") +
			(CreatedBy == null ? "CreatedBy='NULL'&" : "CreatedBy=" + this.CreatedBy + "&") +
			(CreatedOn == null ? "CreatedOn='NULL'&" : "CreatedOn=" + this.CreatedOn + "&") +
			(UpdatedBy == null ? "UpdatedBy='NULL'&" : "UpdatedBy=" + this.UpdatedBy + "&") +
			(UpdatedOn == null ? "UpdatedOn='NULL'&" : "UpdatedOn=" + this.UpdatedOn + "&") +
			"IsDeleted=" + this.IsDeleted.ToString() + "&" +
			"SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
			(String.IsNullOrEmpty(SysRef) ? "SysRef='NULL'&" : "SysRef=" + this.SysRef + "&") +
			"dmy=" + "092022" + "";
		}
		
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("dmy=092022", "").Replace("&", "");
		}

        // Children - Invoice Request Lpo Attachment Invoice Request Lpo FK
        public virtual async Task<ICollection<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachmentInvoiceRequestLpoFKs(string sqlFilter = "")
		{
            return DTO.InvoiceRequestLpoAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestLpoAttachment] WHERE InvoiceRequestLpoFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        // Relational - Invoice Request
        private InvoiceRequest invoiceRequest;
        [InverseProperty("InvoiceRequestLpoInvoiceRequestFKs")]
        [ForeignKey("InvoiceRequestFK")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            get{if(InvoiceRequestFK >= 1 && invoiceRequest == null)
			{
				string sql = "SELECT top(1) * FROM tbInvoiceRequest WHERE EntryID=" + this.InvoiceRequestFK.ToString();
				invoiceRequest = DTO.InvoiceRequest_X(sql).FirstOrDefault();
			}
			else if (InvoiceRequestFK < 1)return null; return invoiceRequest; }
        }

        // Relational - Invoice Request Quotes
        private InvoiceRequestQuotes invoiceRequestQuotes;
        [InverseProperty("InvoiceRequestLpoInvoiceRequestQuotesFKs")]
        [ForeignKey("InvoiceRequestQuotesFK")]
        public virtual InvoiceRequestQuotes InvoiceRequestQuotesInvoiceRequestQuotesFK
        {
            get{if(InvoiceRequestQuotesFK >= 1 && invoiceRequestQuotes == null)
			{
				string sql = "SELECT top(1) * FROM tbInvoiceRequestQuotes WHERE EntryID=" + this.InvoiceRequestQuotesFK.ToString();
				invoiceRequestQuotes = DTO.InvoiceRequestQuotes_X(sql).FirstOrDefault();
			}
			else if (InvoiceRequestQuotesFK < 1)return null; return invoiceRequestQuotes; }
        }

        // Relational - Customer Bank Account
        private CustomerBankAccount customerBankAccount;
        [InverseProperty("InvoiceRequestLpoCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get{if(CustomerBankAccountFK.HasValue && customerBankAccount == null)
			{
				string sql = "SELECT top(1) * FROM tbCustomerBankAccount WHERE EntryID=" + this.CustomerBankAccountFK.ToString();
				customerBankAccount = DTO.CustomerBankAccount_X(sql).FirstOrDefault();
			}
			else if (!CustomerBankAccountFK.HasValue)return null; return customerBankAccount; }
        }

        // Relational - Employee
        private Employee employeeAuthorisedBy;
        [InverseProperty("InvoiceRequestLpoAuthorisedBys")]
        [ForeignKey("AuthorisedBy")]
        public virtual Employee EmployeeAuthorisedBy
        {
            get{if(AuthorisedBy.HasValue && employeeAuthorisedBy == null)
			{
				string sql = "SELECT top(1) * FROM vEmployee WHERE EntryID=" + this.AuthorisedBy.ToString();
				employeeAuthorisedBy = DTO.Employee_X(sql).FirstOrDefault();
			}
			else if (!AuthorisedBy.HasValue)return null; return employeeAuthorisedBy; }
        }

        // Relational - Employee
        private Employee employeeApprovedBy;
        [InverseProperty("InvoiceRequestLpoApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Employee EmployeeApprovedBy
        {
            get{if(ApprovedBy.HasValue && employeeApprovedBy == null)
			{
				string sql = "SELECT top(1) * FROM vEmployee WHERE EntryID=" + this.ApprovedBy.ToString();
				employeeApprovedBy = DTO.Employee_X(sql).FirstOrDefault();
			}
			else if (!ApprovedBy.HasValue)return null; return employeeApprovedBy; }
        }
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Action = '0', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Action = '0', @Search = " + Utils.valNull(search) + ", @FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Action = '0', @Search = " + Utils.valNull(search) + ", @LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Action = '0', @Search = " + Utils.valNull(search) + ", @PreviousFromEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Action = '0', @Search = " + Utils.valNull(search) + ", @NextFromEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public bool? ClaimDate { get; set; }
        public decimal? ContractAmount { get; set; }
        public int? ContractorFK { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal NetAmount { get; set; }
        public string Notes { get; set; }
        public decimal? VatAmount { get; set; }
        public decimal? VatIncluded { get; set; }
        public decimal? WhtAmount { get; set; }
        public decimal? GrossPercentage { get; set; }
        public decimal? WhtPercentage { get; set; }
	}
#endregion
	

#region Model Invoice Request Lpo_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestLpo_Search
    {
        // Search criteria
        #if REPEAT // built in InvoiceRequestLpo_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InvoiceRequestFK_1 { get; set; }
        public int? InvoiceRequestFK_2 { get; set; }
        public int? InvoiceRequestQuotesFK_1 { get; set; }
        public int? InvoiceRequestQuotesFK_2 { get; set; }
        public decimal? ApprovedAmount_1 { get; set; }
        public decimal? ApprovedAmount_2 { get; set; }
        public DateTime? ExpectedDeliveryDate_1 { get; set; }
        public DateTime? ExpectedDeliveryDate_2 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public int? AuthorisedBy_1 { get; set; }
        public int? AuthorisedBy_2 { get; set; }
        public DateTime? AuthorisedDate_1 { get; set; }
        public DateTime? AuthorisedDate_2 { get; set; }
        public string AuthorisedCode_1 { get; set; }
        public string AuthorisedCode_2 { get; set; }
        public int? ApprovedBy_1 { get; set; }
        public int? ApprovedBy_2 { get; set; }
        public DateTime? ApprovalDate_1 { get; set; }
        public DateTime? ApprovalDate_2 { get; set; }
        public string ApprovalCode_1 { get; set; }
        public string ApprovalCode_2 { get; set; }
        #endif

        private string sysDataSP = "dbo.sp_Erp_Data ";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
		
        public string Search()
        {
            return "EXEC " + SysDataSP + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
			(InvoiceRequestFK_1 == null ? "" : ", @InvoiceRequestFK_1 = " + Utils.valNull(InvoiceRequestFK_1.ToString(), true)) +
			(InvoiceRequestFK_2 == null ? "" : ", @InvoiceRequestFK_2 = " + Utils.valNull(InvoiceRequestFK_2.ToString(), true)) +
			(InvoiceRequestQuotesFK_1 == null ? "" : ", @InvoiceRequestQuotesFK_1 = " + Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true)) +
			(InvoiceRequestQuotesFK_2 == null ? "" : ", @InvoiceRequestQuotesFK_2 = " + Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true)) +
			(ApprovedAmount_1 == null ? "" : ", @ApprovedAmount_1 = " + Utils.valNull(ApprovedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(ApprovedAmount_2 == null ? "" : ", @ApprovedAmount_2 = " + Utils.valNull(ApprovedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(ExpectedDeliveryDate_1 == null ? "" : ", @ExpectedDeliveryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpectedDeliveryDate_1))) +
			(ExpectedDeliveryDate_2 == null ? "" : ", @ExpectedDeliveryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpectedDeliveryDate_2))) +
			(CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
			(CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
			(AuthorisedBy_1 == null ? "" : ", @AuthorisedBy_1 = " + Utils.valNull(AuthorisedBy_1.ToString(), true)) +
			(AuthorisedBy_2 == null ? "" : ", @AuthorisedBy_2 = " + Utils.valNull(AuthorisedBy_2.ToString(), true)) +
			(AuthorisedDate_1 == null ? "" : ", @AuthorisedDate_1 = " + Utils.valNull(Utils.ToDateString(AuthorisedDate_1))) +
			(AuthorisedDate_2 == null ? "" : ", @AuthorisedDate_2 = " + Utils.valNull(Utils.ToDateString(AuthorisedDate_2))) +
			(AuthorisedCode_1 == null ? "" : ", @AuthorisedCode_1 = " + Utils.valNull(AuthorisedCode_1, false)) +
			(ApprovedBy_1 == null ? "" : ", @ApprovedBy_1 = " + Utils.valNull(ApprovedBy_1.ToString(), true)) +
			(ApprovedBy_2 == null ? "" : ", @ApprovedBy_2 = " + Utils.valNull(ApprovedBy_2.ToString(), true)) +
			(ApprovalDate_1 == null ? "" : ", @ApprovalDate_1 = " + Utils.valNull(Utils.ToDateString(ApprovalDate_1))) +
			(ApprovalDate_2 == null ? "" : ", @ApprovalDate_2 = " + Utils.valNull(Utils.ToDateString(ApprovalDate_2))) +
			(ApprovalCode_1 == null ? "" : ", @ApprovalCode_1 = " + Utils.valNull(ApprovalCode_1, false));
        }
    }
#endregion
}
