using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequest", Schema = "dbo")]
    public partial class InvoiceRequest
    {
        public InvoiceRequest() {}

        #region Properties
        private static string _sysDataSP = "CA_EF_InvoiceRequest_ALL";

        private Currency _currencyCurrencyFK;
        private GLChart _glChartAccountChartFK;
        private Job _jobJobFK;
        private Employee _employeeRequestedBy;

        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "For Employee?")]
        [Required]
        public bool IsForEmployee { get; set; }


        [Display(Name = "Request Ref")]
        [Required]
        [MaxLength(50)]
        public string RequestRef { get; set; }


        [Required]
        [Display(Name = "Request Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime RequestDate { get; set; }


        [Required]
        [Display(Name = "Requested Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal RequestedAmount { get; set; }
        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CurrencyCurrencyFK")]
        public int? CurrencyFK { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Account Chart")]
        public int AccountChartFK { get; set; }


        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Job")]
        public int JobFK { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Requested By")]
        public int RequestedBy { get; set; }


        [Display(Name = "Purpose")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        public string Purpose { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Expected Settlement Date")]
        [DataType(DataType.Date)]
        public DateTime? ExpectedSettlementDate { get; set; }


		public static string SysDataSP {
			private get => _sysDataSP;
			set => _sysDataSP = value;
		}
		#endregion Properties

		public string _ModelName => "InvoiceRequest";
		public string _TableName => "[dbo].[tbInvoiceRequest]";
		public string _SelectSQL => "[dbo].[CA_EF_InvoiceRequest_X]";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} " +
                    $"@_LanguageID = {Utils.GetSessionValue(Sessions.UserEntryID)}, " +
                    $"@_UserID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                    $"@_Search = {Utils.valNull(search)}, " +
                    $"@_PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, " +
                    $"@_PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        #if REPEAT // built in InvoiceRequest.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @_LanguageID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @_UserID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @_Search = {Utils.valNull(search)} , @__FirstID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in InvoiceRequest.cs
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @_LanguageID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @_UserID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @_Search = {Utils.valNull(search)} , @__LastID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in InvoiceRequest.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @_LanguageID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @_UserID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @_Search = {Utils.valNull(search)} , @__PreviousID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in InvoiceRequest.cs
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @_LanguageID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @_UserID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @_Search = {Utils.valNull(search)} , @__NextID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace(", ", ",");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace(", ", ",").Replace("\"", "#-").Replace("'", "#_").Replace("\\", "#/");
        }
        #endif
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                        $"EntryID = {(EntryID < 1 ? "" : EntryID.ToString())}, " +
                        $"IsForEmployee = {IsForEmployee.ToString()}, " +
                        $"RequestRef = {(string.IsNullOrEmpty(RequestRef) ? "''" : ("'" + RequestRef + "'"))}, " +
                        $"RequestDate = '{RequestDate.ToString()}', " +
                        $"RequestedAmount = {(RequestedAmount == 0 ? "0" : (RequestedAmount.ToString()))}, " +
                        $"CurrencyFK = {(!CurrencyFK.HasValue ? "" : withParents ? CurrencyCurrencyFK.ToStringUrlParameters(withParents) : CurrencyFK.ToString())}, " +
                        $"AccountChartFK = {(AccountChartFK < 1 ? "" : withParents ? GLChartAccountChartFK.ToStringUrlParameters(withParents) : AccountChartFK.ToString())}, " +
                        $"JobFK = {(JobFK < 1 ? "" : withParents ? JobJobFK.ToStringUrlParameters(withParents) : JobFK.ToString())}, " +
                        $"RequestedBy = {(RequestedBy < 1 ? "" : withParents ? EmployeeRequestedBy.ToStringUrlParameters(withParents) : RequestedBy.ToString())}, " +
                        $"Purpose = {(string.IsNullOrEmpty(Purpose) ? "''" : ("'" + Purpose + "'"))}, " +
                        $"CreatedBy = {(!CreatedBy.HasValue ? "null" : CreatedBy.ToString())}, " +
                        $"CreatedOn = {(!CreatedOn.HasValue ? "null" : ("'" + CreatedOn.ToString()) + "'")}, " +
                        $"UpdatedBy = {(!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString())}, " +
                        $"UpdatedOn = {(!UpdatedOn.HasValue ? "null" : ("'" + UpdatedOn.ToString()) + "'")}, " +
                        $"IsDeleted = {IsDeleted.ToString()}, " +
                        $"SysRowVersion = {SysRowVersion.ToString()}, " +
                        $"SysRef = {(string.IsNullOrEmpty(SysRef) ? "''" : ("'" + SysRef + "'"))}, " +
                        $"ExpectedSettlementDate = {(!ExpectedSettlementDate.HasValue ? "null" : ("'" + ExpectedSettlementDate.ToString()) + "'")}" +
                        "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("'", "");
        }

        #region Relationships

        [ForeignKey("CurrencyFK")]
        [InverseProperty("InvoiceRequestCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("{ EntryID = " + CurrencyFK.ToString() + "}").FirstOrDefault());
        [ForeignKey("AccountChartFK")]
        [InverseProperty("InvoiceRequestAccountChartFKs")]
        public virtual GLChart GLChartAccountChartFK => AccountChartFK < 1 ? null : _glChartAccountChartFK ?? (_glChartAccountChartFK = DTO.GLChart_X("{ EntryID = " + AccountChartFK.ToString() + "}").FirstOrDefault());
        [ForeignKey("JobFK")]
        [InverseProperty("InvoiceRequestJobFKs")]
        public virtual Job JobJobFK => JobFK < 1 ? null : _jobJobFK ?? (_jobJobFK = DTO.Job_X("{ EntryID = " + JobFK.ToString() + "}").FirstOrDefault());
        [ForeignKey("RequestedBy")]
        [InverseProperty("InvoiceRequestRequestedBys")]
        public virtual Employee EmployeeRequestedBy => RequestedBy < 1 ? null : _employeeRequestedBy ?? (_employeeRequestedBy = DTO.Employee_X("{ EntryID = " + RequestedBy.ToString() + "}").FirstOrDefault());

        public virtual async Task<ICollection<BankPayment>> BankPaymentInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.BankPayment("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<BankTransaction>> BankTransactionInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.BankTransaction("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<Invoice>> InvoiceInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.Invoice("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceAdvancePayment("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceRequestAttachment>> InvoiceRequestAttachmentInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceRequestAttachment("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceRequestDetails>> InvoiceRequestDetailsInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceRequestDetails("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceRequestLpo("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceRequestProcessing>> InvoiceRequestProcessingInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceRequestProcessing("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceRequestProcessingException>> InvoiceRequestProcessingExceptionInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceRequestProcessingException("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        public virtual async Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuotesInvoiceRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.InvoiceRequestQuotes("{InvoiceRequestFK = " + EntryID.ToString() + sqlFilter + "}");
        }
        #endregion Relationships
    }
}
