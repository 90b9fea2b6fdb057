using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBankName", Schema = "dbo")]
    public partial class BankName
    {
        public BankName()
        {
            
        }

        #region Primitive properties

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int EntryID
        { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BankBankFK")]
        [Display(Name = "Bank")]
        public int BankFK
        { get; set; }

        [MaxLength(150)]
        [Required]
        [Display(Name = "Branch Name")]
        public string BranchName
        { get; set; }

        [Display(Name = "Terminal Id")]
        [MaxLength(150)]
        public string TerminalId
        { get; set; }

        [Display(Name = "Swift Code")]
        [MaxLength(150)]
        public string SwiftCode
        { get; set; }

        [Display(Name = "Sort Code")]
        [MaxLength(150)]
        public string SortCode
        { get; set; }

        [Display(Name = "Branch Code")]
        [MaxLength(150)]
        public string BranchCode
        { get; set; }

        [Display(Name = "BIC")]
        [MaxLength(150)]
        public string BIC
        { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Address Location")]
        public int? AddressLocationFK
        { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer")]
        public int? CustomerFK
        { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion
        { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        { get; set; }

        #endregion

        #region Virtual props

        public string _ModelName => "bankname";
        public string _TableName => "tbBankName";
        public string _SelectSQL => "SELECT * FROM dbo.vwBankName";

        #if REPEAT // built in BankName.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("&gt;", ">").Replace("&quot;", "");
        }
        #endif

        #if REPEAT // built in BankName.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&gt;", ">").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\n", "").Replace("\r", "");
        }
        #endif

        #if REPEAT // built in BankName.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                @"" +
                "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : ";") +
                (BankFK < 1 ? "" : "&BankFK=" + (withParents ? "[" + BankBankFK.ToStringUrlParameters(withParents) + "];" : BankFK.ToString() + "&")) +
                "&BranchName=" + (string.IsNullOrEmpty(BranchName) ? "@" : BranchName + "&") +
                "&TerminalId=" + (string.IsNullOrEmpty(TerminalId) ? "@" : TerminalId + "&") +
                "&SwiftCode=" + (string.IsNullOrEmpty(SwiftCode) ? "@" : SwiftCode + "&") +
                "&SortCode=" + (string.IsNullOrEmpty(SortCode) ? "@" : SortCode + "&") +
                "&BranchCode=" + (string.IsNullOrEmpty(BranchCode) ? "@" : BranchCode + "&") +
                "&BIC=" + (string.IsNullOrEmpty(BIC) ? "@" : BIC + "&") +
                (!AddressLocationFK.HasValue ? "" : "&AddressLocationFK=" + (withParents ? "[" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "];" : AddressLocationFK.ToString() + "&")) +
                (!CustomerFK.HasValue ? "" : "&CustomerFK=" + (withParents ? "[" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "];" : CustomerFK.ToString() + "&")) +
                "&CreatedBy=" + (!CreatedBy.HasValue ? "@" : CreatedBy.ToString() + "&") +
                "&CreatedOn=" + (!CreatedOn.HasValue ? "@" : CreatedOn.ToString() + "&") +
                "&UpdatedBy=" + (!UpdatedBy.HasValue ? "@" : UpdatedBy.ToString() + "&") +
                "&UpdatedOn=" + (!UpdatedOn.HasValue ? "@" : UpdatedOn.ToString() + "&") +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion + "&" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "@" : SysRef + "&") +
                @""
                ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(">", "").Replace("@", "").Replace("&", "");
        }
        #endif

        #endregion

        #region Virtual methods

        [DebuggerStepThrough]
        public virtual async Task<ICollection<BankAccount>> BankAccountBankNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.BankAccount(@"SELECT * FROM dbo.vwBankAccount WHERE (BankNameFK = " + EntryID.ToString() + sqlFilter + ")" );
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountBankNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.CustomerBankAccount(@"SELECT * FROM dbo.vwCustomerBankAccount WHERE (BankNameFK = " + EntryID.ToString() + sqlFilter + ")" );
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<EmployeeBankAccount>> EmployeeBankAccountBankNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.EmployeeBankAccount(@"SELECT * FROM dbo.vwEmployeeBankAccount WHERE (BankNameFK = " + EntryID.ToString() + sqlFilter + ")" );
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<Investment>> InvestmentBankNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.Investment(@"SELECT * FROM dbo.vwInvestment WHERE (BankNameFK = " + EntryID.ToString() + sqlFilter + ")" );
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<Loan>> LoanBankNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.Loan(@"SELECT * FROM dbo.vwLoan WHERE (BankNameFK = " + EntryID.ToString() + sqlFilter + ")" );
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestBankNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " and " + sqlFilter;
            return await DTO.WhtOnBankInterest(@"SELECT * FROM dbo.vwWhtOnBankInterest WHERE (BankNameFK = " + EntryID.ToString() + sqlFilter + ")" );
        }

        #endregion

        #region Parent properties

        #if REPEAT // built in BankName.cs
        [ForeignKey("BankFK")]
        [InverseProperty("BankNameBankFKs")]
        public virtual Bank BankBankFK
        {
            get
            {
                return (BankFK >= 1 ? _BankBankFK ?? (_BankBankFK = DTO.Bank_X(@"SELECT * FROM tbBank WHERE EntryID = " + BankFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endif
		private Bank _BankBankFK;

        #if REPEAT // built in BankName.cs
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("BankNameAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                return (AddressLocationFK.HasValue ? _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X(@"SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endif
		private AddressLocation _AddressLocationAddressLocationFK;

        #if REPEAT // built in BankName.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("BankNameCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return (CustomerFK.HasValue ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endif
		private Customer _CustomerCustomerFK;

        #endregion

        //-- sp ---------------------------------------------

        private static string _SysDataSP = @"dbo.ApiREST_BankName";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string SqlJsonText(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" '{
                ""SID"": " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                ""SEK"": " + Utils.GetSessionValue(Sessions.SessionID) + @",
                ""CR"": """ + SqlJsonText(search) + @""",
                ""SC"": ""ALL"",
                ""PG"": " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
                ""SZ"": " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" '{
                ""SID"": " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                ""SEK"": " + Utils.GetSessionValue(Sessions.SessionID) + @",
                ""CR"": """ + SqlJsonText(search) + @""",
                ""SC"": ""ROW_FIRST"",
             ""EID"": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" '{
                ""SID"": " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                ""SEK"": " + Utils.GetSessionValue(Sessions.SessionID) + @",
                ""CR"": """ + SqlJsonText(search) + @""",
                ""SC"": ""ROW_LAST"",
             ""EID"": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" '{
                ""SID"": " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                ""SEK"": " + Utils.GetSessionValue(Sessions.SessionID) + @",
                ""CR"": """ + SqlJsonText(search) + @""",
                ""SC"": ""ROW_PREVIOUS"",
             ""EID"": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" '{
                ""SID"": " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                ""SEK"": " + Utils.GetSessionValue(Sessions.SessionID) + @",
                ""CR"": """ + SqlJsonText(search) + @""",
                ""SC"": ""ROW_NEXT"",
             ""EID"": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
    }
}
