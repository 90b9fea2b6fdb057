using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbBankAccount", Schema = "dbo")]
    public partial class BankAccount
    {  
    public BankAccount() { }                                                                     
        static string SPSysData = "spBankAccount";
        public static string SysDataSP { private get { return SPSysData; } set { SPSysData = value; } }
        #region Public Properties

            [Display(Name = "Id")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
            [Key]
            public int EntryID { get; set; }
        
            [Required]
            [Display(Name = "Account Name")]
            [MaxLength (150)]
        public string AccountName { get; set; }
        
            [Required]
            [Display(Name = "Bank Name")]
            [ForeignKey("BankNameBankNameFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankNameFK { get; set; }
        
            [Required]
            [Display(Name = "Account Number")]
            [MaxLength (150)]
        public string AccountNumber { get; set; }
        
            [Display(Name = "IBAN")]
            [MaxLength (150)]
        public string IBAN { get; set; }
        
            [Required]
            [Display(Name = "Currency")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CurrencyFK { get; set; }
        
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [Display(Name = "Date Opened")]
            [DataType(DataType.Date)]
        public DateTime? DateOpened { get; set; }
        
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [Display(Name = "Date Closed")]
            [DataType(DataType.Date)]
        public DateTime? DateClosed { get; set; }
        
            [Display(Name = "Mandate")]
            [MaxLength (50)]
        public string Mandate { get; set; }
        
            [Required]
            [Display(Name = "Loan Account?")]
        public bool IsLoanAccount { get; set; }
        
            [Required]
            [Display(Name = "Current Account?")]
        public bool IsCurrentAccount { get; set; }
        
            [Required]
            [Display(Name = "Deposit Account?")]
        public bool IsDepositAccount { get; set; }
        
            [Required]
            [Display(Name = "Active?")]
        public bool IsActive { get; set; }
        
            [Required]
            [Display(Name = "Account Chart")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AccountChartFK { get; set; }
        
            [Display(Name = "BVN")]
            [MaxLength (150)]
        public string BVN { get; set; }
        
            [Display(Name = "Account ID")]
            [MaxLength (50)]
        public string AccountID { get; set; }
        
            [Display(Name = "Department")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK { get; set; }
        
            [Display(Name = "Notes")]
            [DataType(DataType.MultilineText)]
            [MaxLength (500)]
        public string Notes { get; set; }
        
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
        public Int64 SysRowVersion { get; set; }
        
            [Display(Name = "Sys Ref")]
            [MaxLength (150)]
        public string SysRef { get; set; }
        
        #region SQL and Helper functions 
            public string _ModelName { get { return "BankAccountViewModel"; } }
            public string _TableName { get { return "tbBankAccount"; } }
            public string _SelectSQL
            {
                get
                {
                    return " SELECT\r\n"  +
                            "EntryID\r\n"  +
                            ",AccountName\r\n"  +
                            ",BankNameFK\r\n"  +
                            ",AccountNumber\r\n"  +
                            ",IBAN\r\n"  +
                            ",CurrencyFK\r\n"  +
                            ",DateOpened\r\n"  +
                            ",DateClosed\r\n"  +
                            ",Mandate\r\n"  +
                            ",IsLoanAccount\r\n"  +
                            ",IsCurrentAccount\r\n"  +
                            ",IsDepositAccount\r\n"  +
                            ",IsActive\r\n"  +
                            ",AccountChartFK\r\n"  +
                            ",BVN\r\n"  +
                            ",AccountID\r\n"  +
                            ",DepartmentFK\r\n"  +
                            ",Notes\r\n"  +
                            ",CreatedBy\r\n"  +
                            ",CreatedOn\r\n"  +
                            ",UpdatedBy\r\n"  +
                            ",UpdatedOn\r\n"  +
                            ",IsDeleted\r\n"  +
                            ",SysRowVersion\r\n"  +
                            ",SysRef\r\n"  +
                            " FROM dbo.tbBankAccount "  + "WHERE IsDeleted = 0 " + "order by AccountName asc";
            }
        }
        #endregion
        
        public override string ToString()
        {
            return   this.ToStringUrlParameters(false)
                .Replace("&","&amp;")
                .Replace("\"","&quot;")
                .Replace("&amp;apos;","%27");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("&", "&amp;")
                .Replace("\"", "&quot;")
                .Replace("&quot;", "%22")
                .Replace("&amp;amp;", "%26")
                .Replace("&amp;amp;amp;amp;amp;amp;", "%26"
            );
        }
        
        #if REPEAT // built in BankAccount.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
 "?" +   ( EntryID <  1 ? "" : "EntryID=" + EntryID.ToString() + "&" )
    + ( string.IsNullOrEmpty(this.AccountName) ? "" : "AccountName=" + AccountName + "&" )
    + ( BankNameFK  <  1 ? "" : withParents ? "&BankNameParameters=" + BankNameBankNameFK.ToStringUrlParameters(withParents) + "&" : "BankNameFK=" + BankNameFK.ToString() + "&" )
    + ( string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&" )
    + ( string.IsNullOrEmpty(IBAN) ? "" : "IBAN=" + IBAN + "&" )
    + ( CurrencyFK  <  1 ? "" : withParents ? "&CurrencyParameters=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&" )
    + ( !DateOpened.HasValue ? "" : "DateOpened=" + DateOpened.ToString() + "&" )
    + ( !DateClosed.HasValue ? "" : "DateClosed=" + DateClosed.ToString() + "&" )
    + ( string.IsNullOrEmpty(Mandate) ? "" : "Mandate=" + Mandate + "&" )
    + "IsLoanAccount=" + IsLoanAccount + "&"
    + "IsCurrentAccount=" + IsCurrentAccount + "&"
    + "IsDepositAccount=" + IsDepositAccount + "&"
    + "IsActive=" + IsActive + "&"
    + ( AccountChartFK  <  1 ? "" : withParents ? "&AccountChartParameters=" + GLChartAccountChartFK.ToStringUrlParameters(withParents) + "&" : "AccountChartFK=" + AccountChartFK.ToString() + "&" )
    + ( string.IsNullOrEmpty(BVN) ? "" : "BVN=" + BVN + "&" )
    + ( string.IsNullOrEmpty(AccountID) ? "" : "AccountID=" + AccountID + "&" )
    + ( !DepartmentFK.HasValue ? "" : withParents ? "&DepartmentParameters=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" : "DepartmentFK=" + DepartmentFK.ToString() + "&" )
    + ( string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&" )
    + ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" )
    + ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" )
    + ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" )
    + ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" )
    + "IsDeleted=" + IsDeleted + "&"
    + "SysRowVersion=" + SysRowVersion + "&"
    + ( string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&" )
    + "___________________________="
            ;
        }
        #endif
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace("?","")
                .Replace("___________________________=", "")
                .Replace("&amp;amp;", "%26"); ;
        }
                              
        public virtual async  Task   <ICollection <AccountChartBankAccount>> AccountChartBankAccountBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.AccountChartBankAccount("select * from vwAccountChartBankAccount where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <BankAccountBalance>> BankAccountBalanceBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.BankAccountBalance("select * from vwBankAccountBalance where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <BankAccountCharges>> BankAccountChargesBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.BankAccountCharges("select * from vwBankAccountCharges where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter );
        }
    
        public virtual async  Task   <ICollection <BankDeposit>> BankDepositReceivingBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.BankDeposit("select * from vwBankDeposit where ReceivingBankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by ReceivingBankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <BankPayment>> BankPaymentBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.BankPayment("select * from vwBankPayment where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <BankPaymentBatch>> BankPaymentBatchBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.BankPaymentBatch("select * from vwBankPaymentBatch where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <BankTransactionDownload>> BankTransactionDownloadBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.BankTransactionDownload("select * from vwBankTransactionDownload where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName desc");
        }
    
        public virtual async  Task   <ICollection <PayHistory>> PayHistoryBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.PayHistory("select * from vwPayHistory where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <PayItem>> PayItemBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.PayItem("select * from vwPayItem where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter );
        }
    
        public virtual async  Task   <ICollection <Pensioner>> PensionerBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.Pensioner("select * from vwPensioner where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <RevenueBankAccount>> RevenueBankAccountBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.RevenueBankAccount("select * from vwRevenueBankAccount where BankAccount = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <StampDutyPayments>> StampDutyPaymentsBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.StampDutyPayments("select * from vwStampDutyPayments where BankAccount = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <WhtOnBankInterestRemittance>> WhtOnBankInterestRemittanceBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.WhtOnBankInterestRemittance("select * from vwWhtOnBankInterestRemittance where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter + " order by BankAccountAccountName asc");
        }
    
        public virtual async  Task   <ICollection <WhtOnRentRemittance>> WhtOnRentRemittanceBankAccountFKs(string sqlFilter = "" )
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "and " + sqlFilter;
            return await DTO.WhtOnRentRemittance("select * from vwWhtOnRentRemittance where BankAccountFK = " + this.EntryID.ToString()  + sqlFilter );
        }
    
          #endregion
        #region Parent Functions
        
            private BankName bankNameBankNameFK;
            #if REPEAT // built in BankAccount.cs
            [ForeignKey("BankNameFK")]
            [InverseProperty("BankAccountBankNameFKs")]
            public virtual BankName BankNameBankNameFK { get { if (BankNameFK <  1 ) { return null; }  bankNameBankNameFK = bankNameBankNameFK == null? DTO.BankName_X("SELECT * FROM tbBankName WHERE EntryID = " + BankNameFK.ToString()).FirstOrDefault(): bankNameBankNameFK; return bankNameBankNameFK;  } }
            #endif
        
            private Currency currencyCurrencyFK;
            #if REPEAT // built in BankAccount.cs
            [ForeignKey("CurrencyFK")]
            [InverseProperty("BankAccountCurrencyFKs")]
            public virtual Currency CurrencyCurrencyFK { get { if (CurrencyFK <  1 ) { return null; }  currencyCurrencyFK = currencyCurrencyFK == null? DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault(): currencyCurrencyFK; return currencyCurrencyFK;  } }
            #endif
        
            private GLChart glChartAccountChartFK;
            #if REPEAT // built in BankAccount.cs
            [ForeignKey("AccountChartFK")]
            [InverseProperty("BankAccountAccountChartFKs")]
            public virtual GLChart GLChartAccountChartFK { get { if (AccountChartFK <  1 ) { return null; }  glChartAccountChartFK = glChartAccountChartFK == null? DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID = " + AccountChartFK.ToString()).FirstOrDefault(): glChartAccountChartFK; return glChartAccountChartFK;  } }
            #endif
        
            private Department departmentDepartmentFK;
            #if REPEAT // built in BankAccount.cs
            [ForeignKey("DepartmentFK")]
            [InverseProperty("BankAccountDepartmentFKs")]
            public virtual Department DepartmentDepartmentFK { get { if (DepartmentFK == null ) { return null; }  departmentDepartmentFK = departmentDepartmentFK == null? DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault(): departmentDepartmentFK; return departmentDepartmentFK;  } }
            #endif
        
        #endregion
        #region Controller Code
    #if REPEAT // built in BankAccount.cs
    public static string ALL(string search = "" , int pageNo = 1 , int pageSize = 25)
    {
        return  "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ", @SearchText = " + Utils.valNull(search) +
        ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
        return  "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ", @SearchText = " + Utils.valNull(search) +
        ", @Operation = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
        return  "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ", @SearchText = " + Utils.valNull(search) +
        ", @Operation = 7, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
        return  "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ", @SearchText = " + Utils.valNull(search) +
        ", @Operation = 3, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
        return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + ", @SearchText = " + Utils.valNull(search) +
        ", @Operation = 5, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
        #endregion
    }
}
