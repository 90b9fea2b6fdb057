using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbGLChart", Schema = "dbo")]
    public partial class GLChart
    {
        private GLChart _GLChartParentFK;

        public GLChart(){}

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Display(Name = "Parent")]
		[ForeignKey("GLChartParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK { get; set; }

		[MaxLength(50)]
		[Required]
		[Display(Name = "Account Code")]
		public string AccountCode { get; set; }

		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		[Display(Name = "Account Name")]
		public string AccountName { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Closed Date")]
		public DateTime? ClosedDate { get; set; }

		[MaxLength(50)]
		[Display(Name = "Details Table")]
		public string DetailsTable { get; set; }

		[Required]
		[Display(Name = "Posting Allowed?")]
		public bool IsPostingAllowed { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		[Required]
		[Display(Name = "Expense?")]
		public bool IsExpense { get; set; }

		[Required]
		[Display(Name = "Revenue?")]
		public bool IsRevenue { get; set; }

		[Required]
		[Display(Name = "Asset?")]
		public bool IsAsset { get; set; }

		[Required]
		[Display(Name = "Liability?")]
		public bool IsLiability { get; set; }
		


		public string _ModelName { get { return "GLChart"; }}
		public string _TableName { get { return "tbGLChart"; }}
		#if REPEAT // built in GLChart.cs
		public string _SelectSQL { get { return "[dbo].[sys_GLChart_Get]"; }}
		#endif

		public override string ToString()
        {
        return ToStringUrlParameters(withParents: false).Replace("%22", "\"").Replace("%7B", "{").Replace("\",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
		return ToStringUrlParameters(withParents).Replace("%22", "\"").Replace("%7B", "{")
            .Replace("%7D", "}")
            .Replace("%3A", ":")
            .Replace("%2C", ",");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
        return "{"
          + (EntryID < 1 ? "\"EntryID\":null," : "\"EntryID\":\"" + EntryID.ToString() + "\",")
          + (!ParentFK.HasValue ? "" : withParents ? ("\"GLChartParentFK\":" + GLChartParentFK.ToStringUrlParameters(withParents) + ",") : ("\"ParentFK\":\"" + ParentFK.ToString() + "\","))
          + (string.IsNullOrEmpty(AccountCode) ? "\"AccountCode\":null," : "\"AccountCode\":\"" + AccountCode.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",")
          + (string.IsNullOrEmpty(AccountName) ? "\"AccountName\":null," : "\"AccountName\":\"" + AccountName.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",")
          + (!ClosedDate.HasValue ? "\"ClosedDate\":null," : "\"ClosedDate\":\"" + ClosedDate.ToString() + "\",")
          + (string.IsNullOrEmpty(DetailsTable) ? "\"DetailsTable\":null," : "\"DetailsTable\":\"" + DetailsTable.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",")
          + "\"IsPostingAllowed\":\"" + IsPostingAllowed.ToString() + "\","
          + (!CreatedBy.HasValue ? "\"CreatedBy\":null," : "\"CreatedBy\":\"" + CreatedBy.ToString() + "\",")
          + (!CreatedOn.HasValue ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn.ToString() + "\",")
          + (!UpdatedBy.HasValue ? "\"UpdatedBy\":null," : "\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\",")
          + (!UpdatedOn.HasValue ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\",")
          + "\"IsDeleted\":\"" + IsDeleted.ToString()
          + "\",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\","
          + (string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null," : "\"SysRef\":\"" + SysRef.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",")
          + "\"IsExpense\":\"" + IsExpense.ToString()
          + "\",\"IsRevenue\":\"" + IsRevenue.ToString()
          + "\",\"IsAsset\":\"" + IsAsset.ToString()
          + "\",\"IsLiability\":\"" + IsLiability.ToString()
          + "\"}";
        }
        public string ToStringUrl()
        {
        return ToStringUrlParameters(false).Replace("{", "").Replace("\"}", "").Replace("\",", "");
        }
        public virtual async Task<ICollection<AccountChartBankAccount>> AccountChartBankAccountAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.AccountChartBankAccount("SELECT * FROM AccountChartBankAccount WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<AccountTax>> AccountTaxAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.AccountTax("SELECT * FROM tbAccountTax WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<BankAccount>> BankAccountAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.BankAccount("SELECT * FROM tbBankAccount WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<Budget>> BudgetAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Budget("SELECT * FROM tbBudget WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<GLChart>> GLChartParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.GLChart("SELECT * FROM tbGLChart WHERE ParentFK = " + EntryID.ToString() + sqlFilter);
        }
        public virtual async Task<ICollection<GLTrans>> GLTransAccountDebitFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.GLTrans("SELECT * FROM tbGLTrans WHERE AccountDebitFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<GLTrans>> GLTransAccountCreditFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.GLTrans("SELECT * FROM tbGLTrans WHERE AccountCreditFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<InvoiceRequest>> InvoiceRequestAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.InvoiceRequest("SELECT * FROM tbInvoiceRequest WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<PayItem>> PayItemAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PayItem("SELECT * FROM tbPayItem WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<PostingChart>> PostingChartDebitAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PostingChart("SELECT * FROM tbPostingChart WHERE DebitAccountFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<PostingChart>> PostingChartCreditAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.PostingChart("SELECT * FROM tbPostingChart WHERE CreditAccountFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<Revenue>> RevenueAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Revenue("SELECT * FROM tbRevenue WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.ScheduledPayments("SELECT * FROM tbScheduledPayments WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<TaxType>> TaxTypeAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TaxType("SELECT * FROM tbTaxType WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<TransTypeCredit>> TransTypeCreditAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TransTypeCredit("SELECT * FROM tbTransTypeCredit WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }        
        public virtual async Task<ICollection<TransTypeDebit>> TransTypeDebitAccountChartFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.TransTypeDebit("SELECT * FROM tbTransTypeDebit WHERE AccountChartFK = " + EntryID.ToString() + sqlFilter);
        }
        #region PARENTS
        [ForeignKey("ParentFK")]
        [InverseProperty("GLChartParentFKs")]
        public virtual GLChart GLChartParentFK {
            get {
                if (!ParentFK.HasValue) return null;
                if (_GLChartParentFK == null)
                {
                    _GLChartParentFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault();
                }
                return _GLChartParentFK;
            }
        }
        #endregion
        #region METHODS
        private static string _sysDataSP = "[dbo].[sys_GLChart_Get]";

        public static string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
          return "exec " + SysDataSP
              + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
	            @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
	            @Search = " + valNull(search) + @",
	            @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @",
	            @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
          return "exec " + SysDataSP
              + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
	            @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
	            @Search = " + valNull(search) + @",
	            @RowFirstID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
          return "exec " + SysDataSP
              + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
	            @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
	            @Search = " + valNull(search) + @",
	            @RowLastID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
          return "exec " + SysDataSP
              + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
	            @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
	            @Search = " + valNull(search) + @",
	            @RowPreviousID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
          return "exec " + SysDataSP
              + @" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
	            @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
	            @Search = " + valNull(search) + @",
	            @RowNextID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
