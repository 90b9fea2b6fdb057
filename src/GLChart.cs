using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // This is a simple class that represents the GLChart entity data model.

  	#if REPEAT // built in GLChart.Mapped.cs
  	[Table("tbGLChart", Schema = "dbo")]
  	#endif
    public partial class GLChart
    {
        #region Draw data objects

        #if REPEAT // built in GLChart.Mapped.cs
        private GLChart _GLChartParentFK;
        #endif
        private static string _SysDataSP = "dbo.DataUser_Data_v1";

        // Define ToString function for record details
        #if REPEAT // built in GLChart.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "; ").Replace("=", ": ");
        }
        #endif

        // Define Json string for hiddle input data
        #if REPEAT // built in GLChart.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "; ").Replace("=", ": ").Replace("- ", "-").Replace(": 2", ":2");
        }
        #endif

        // Define string for Url function string
        #if REPEAT // built in GLChart.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (EntryID < 1 ? "##" : EntryID.ToString()) + 
                (ParentFK == null ? "" : (!withParents ? "&ParentFK=" + ParentFK.ToString() : "&GLChartParentFK=(" + GLChartParentFK.ToStringUrlParameters(withParents) + ")")) + 
                (string.IsNullOrEmpty(AccountCode) ? "" : "&AccountCode=" + AccountCode) + 
                (string.IsNullOrEmpty(AccountName) ? "" : "&AccountName=" + AccountName) + 
                (ClosedDate == null ? "" : "&ClosedDate=" + ClosedDate.ToString()) + 
                (string.IsNullOrEmpty(DetailsTable) ? "" : "&DetailsTable=" + DetailsTable) + 
                "&IsPostingAllowed=" + IsPostingAllowed.ToString() +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString()) + 
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString()) + 
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString()) + 
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString()) + 
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef) +
                "&IsExpense=" + IsExpense.ToString() +
                "&IsRevenue=" + IsRevenue.ToString() +
                "&IsAsset=" + IsAsset.ToString() +
                "&IsLiability=" + IsLiability.ToString() +
                ""
                ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("EntryID=0&", "").Replace("&", "");
        }
        #endif
        #endregion

        #if REPEAT // built in GLChart.Mapped.cs
        public string _ModelName => $"GL_Chart";
        public string _TableName => $"tbGLChart";
        #endif
        public string _SelectSQL => "EXEC dbo.DataUser_Data_v1" +
                   "@UserEntryID = ##," +
                   "@SessionID = ##" +
                   "@ParentFK = ##" +
                   "@AccountCode = ##" +
                   "@AccountName = ##" +
                   "@DetailsTable = ##" +
                   "@CreatedBy = ##" +
                   "@UpdatedBy = ##" +
                   "@EntryID = ##";

       
        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<AccountChartBankAccount>> AccountChartBankAccountAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.AccountChartBankAccount_X("SELECT * FROM tbAccountChartBankAccount WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<AccountTax>> AccountTaxAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.AccountTax_X("SELECT * FROM tbAccountTax WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<BankAccount>> BankAccountAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.BankAccount_X("SELECT * FROM tbBankAccount WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<Budget>> BudgetAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.Budget_X("SELECT * FROM tbBudget WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<GLChart>> GLChartParentFKs(string sqlFilter = "")
        {

            return await DTO.GLChart_X("SELECT * FROM tbGLChart WHERE ParentFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<GLTrans>> GLTransAccountDebitFKs(string sqlFilter = "")
        {

            return await DTO.GLTrans_X("SELECT * FROM tbGLTrans WHERE AccountDebitFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<GLTrans>> GLTransAccountCreditFKs(string sqlFilter = "")
        {

            return await DTO.GLTrans_X("SELECT * FROM tbGLTrans WHERE AccountCreditFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<InvoiceRequest>> InvoiceRequestAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<PayItem>> PayItemAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.PayItem_X("SELECT * FROM tbPayItem WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<PostingChart>> PostingChartDebitAccountFKs(string sqlFilter = "")
        {

            return await DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE DebitAccountFK = " + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<PostingChart>> PostingChartCreditAccountFKs(string sqlFilter = "")
        {

            return await DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE CreditAccountFK = " + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<Revenue>> RevenueAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.Revenue_X("SELECT * FROM tbRevenue WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.ScheduledPayments_X("SELECT * FROM tbScheduledPayments WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<TaxType>> TaxTypeAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.TaxType_X("SELECT * FROM tbTaxType WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<TransTypeCredit>> TransTypeCreditAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.TransTypeCredit_X("SELECT * FROM tbTransTypeCredit WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif

        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        public virtual async Task<ICollection<TransTypeDebit>> TransTypeDebitAccountChartFKs(string sqlFilter = "")
        {

            return await DTO.TransTypeDebit_X("SELECT * FROM tbTransTypeDebit WHERE AccountChartFK=" + this.EntryID.ToString() + sqlFilter);

        }
        #endif


        /// <summary>
        /// Entity Framework - Navigation property which defines a relationship
        /// </summary>
        #if REPEAT // built in GLChart.Mapped.cs
        [ForeignKey("ParentFK")]
        [InverseProperty("GLChartParentFKs")]
        public virtual GLChart GLChartParentFK
        {
        get            
        {
            return this.ParentFK != null ? (_GLChartParentFK ?? (_GLChartParentFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault())) : null;
        }
        }
        #endif

        #region SQL Strings for Stored Procedures

        #if REPEAT // built in GLChart.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP +
           " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
           ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
           ",@RowFilter = " + Utils.valNull(search) +
           ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
           ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in GLChart.Mapped.cs
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP +
           " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
           ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
           ",@RowFilter = " + Utils.valNull(search) +
           ",@EntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in GLChart.Mapped.cs
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP +
           " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
           ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
           ",@RowFilter = " + Utils.valNull(search) +
           ",@EntryID_2 = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in GLChart.Mapped.cs
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP +
           " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
           ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
           ",@RowFilter = " + Utils.valNull(search) +
           ",@EntryID_3 = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

              #if REPEAT // built in GLChart.Mapped.cs
              public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP +
           " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
           ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
           ",@RowFilter = " + Utils.valNull(search) +
           ",@EntryID_4 = " + id.ToString(CultureInfo.InvariantCulture);
              #endif
              
        #endregion      
    }
}
