using System.Linq;
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Xml.Serialization;
using ErpWeb.Services.Models;
using System.Web.Script.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #region BankName
    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.BankName in the schema.
    /// </summary>
    #if REPEAT // built in BankName.Mapped.cs
    [Table("tbBankName", Schema = "dbo")]
    #endif
    public partial class BankName
    {
        #if REPEAT // built in BankName.Mapped.cs
        public string _ModelName { get { return "BankName"; } }
        public string _TableName { get { return "tbBankName"; } }
        public string _SelectSQL { get { return SELECT_ALL_FROM_ + _TableName; } }
        #endif

        // The text that stands for an empty value in the parameter string, and the selects of the parent rows (the caller appends the EntryID).
        private const string _Temp_NullFlag_ = "null";
        private const string BANK_ = "SELECT * FROM tbBank WHERE EntryID = ";
        private const string ADDRESSLOCATION_ = "SELECT * FROM tbAddressLocation WHERE EntryID = ";
        private const string CUSTOMER_ = "SELECT * FROM tbCustomer WHERE EntryID = ";

        public override string ToString()
        {
            var s = this.ToStringUrlParameters().Replace(",", "&").Replace("=", "~").Replace("|", "");
            return s;
        }


        /// <summary>
        /// Function to Return BankName Class Contents in a JSON object format 
        /// include the Delimiters {} around the returned string
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            var s = this.ToStringUrlParameters(withParents).
                Replace(",", "&").
                Replace("=", "~").
                Replace("&BankFK~{", "]&BankFK~{").
                Replace("~{", ":{").
                Replace("{BankFK~BankBankFK,", "{");

            return s;
        }


        /// <summary>
        /// Function to Return BankName Class Contents in ParameterString format (format x=12,y=13.z=14 &a=b ...)
        /// </summary>
        /// <returns>ParameterString string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var str = "|" +
                (this.EntryID < 1 ? "" : ("EntryID=" + EntryID + ",")) +
                 (this.BankFK < 1 ? "" :
                    (withParents ? "&BankFK~{" + (this.BankBankFK.ToStringUrlParameters(withParents)) + "}," : ("BankFK=" + BankFK + ","))
                 ) +
                (string.IsNullOrEmpty(this.BranchName) ? "BranchName=" + _Temp_NullFlag_ + "," : "BranchName=" + BranchName + ",") +
                (string.IsNullOrEmpty(this.TerminalId) ? "TerminalId=" + _Temp_NullFlag_ + "," : "TerminalId=" + TerminalId + ",") +
                (string.IsNullOrEmpty(this.SwiftCode) ? "SwiftCode=" + _Temp_NullFlag_ + "," : "SwiftCode=" + SwiftCode + ",") +
                (string.IsNullOrEmpty(this.SortCode) ? "SortCode=" + _Temp_NullFlag_ + "," : "SortCode=" + SortCode + ",") +
                (string.IsNullOrEmpty(this.BranchCode) ? "BranchCode=" + _Temp_NullFlag_ + "," : "BranchCode=" + BranchCode + ",") +
                (string.IsNullOrEmpty(this.BIC) ? "BIC=" + _Temp_NullFlag_ + "," : "BIC=" + BIC + ",") +
                 (!this.AddressLocationFK.HasValue ? "" :
                    (withParents ? "&AddressLocationFK~{" + (this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents)) + "}," : ("AddressLocationFK=" + AddressLocationFK + ","))
                 ) +
                 (!this.CustomerFK.HasValue ? "" :
                    (withParents ? "&CustomerFK~{" + (this.CustomerCustomerFK.ToStringUrlParameters(withParents)) + "}," : ("CustomerFK=" + CustomerFK + ","))
                 ) +
                 (!this.CreatedBy.HasValue ? "CreatedBy=null," : "CreatedBy=" + CreatedBy + ",") +
                 (!this.CreatedOn.HasValue ? "CreatedOn=null," : "CreatedOn=" + CreatedOn + ",") +
                 (!this.UpdatedBy.HasValue ? "UpdatedBy=null," : "UpdatedBy=" + UpdatedBy + ",") +
                 (!this.UpdatedOn.HasValue ? "UpdatedOn=null," : "UpdatedOn=" + UpdatedOn + ",") +
                "IsDeleted=" + IsDeleted + "," +
                "SysRowVersion=" + SysRowVersion + "," +
                 (string.IsNullOrEmpty(this.SysRef) ? "SysRef=" + _Temp_NullFlag_ + "," : "SysRef=" + SysRef + ",") +
                "|";

            return str;
        }


        /// <summary>
        /// Function to Return BankName Class Contents in ParameterString after removal of
        /// all Special Characters ("|, ="") used to support Json Conversion
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            var s = this.ToStringUrlParameters().Replace("|", "").Replace(",", "").Replace("" + _Temp_NullFlag_ + "", "");
            return s;
        }


        #region ChildTables

        #if REPEAT // built in BankName.Mapped.cs
        public virtual async Task<ICollection<BankAccount>> BankAccountBankNameFKs(string sqlFilter = "")
        {
            return DTO.BankAccount_X(BANKACCOUNT_BANKNAMEFK + Utils.valNull(this.EntryID) + sqlFilter);
        }
        #endif

        #if REPEAT // built in BankName.Mapped.cs
        public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountBankNameFKs(string sqlFilter = "")
        {
            return DTO.CustomerBankAccount_X(CUSTOMERBANKACCOUNT_BANKNAMEFK + Utils.valNull(this.EntryID) + sqlFilter);
        }
        #endif

        #if REPEAT // built in BankName.Mapped.cs
        public virtual async Task<ICollection<EmployeeBankAccount>> EmployeeBankAccountBankNameFKs(string sqlFilter = "")
        {
            return DTO.EmployeeBankAccount_X(EMPLOYEEBANKACCOUNT_BANKNAMEFK + Utils.valNull(this.EntryID) + sqlFilter);
        }
        #endif

        #if REPEAT // built in BankName.Mapped.cs
        public virtual async Task<ICollection<Investment>> InvestmentBankNameFKs(string sqlFilter = "")
        {
            return DTO.Investment_X(INVESTMENT_BANKNAMEFK + Utils.valNull(this.EntryID) + sqlFilter);
        }
        #endif

        #if REPEAT // built in BankName.Mapped.cs
        public virtual async Task<ICollection<Loan>> LoanBankNameFKs(string sqlFilter = "")
        {
            return DTO.Loan_X(LOAN_BANKNAMEFK + Utils.valNull(this.EntryID) + sqlFilter);
        }
        #endif

        #if REPEAT // built in BankName.Mapped.cs
        public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestBankNameFKs(string sqlFilter = "")
        {
            return DTO.WhtOnBankInterest_X(WHTONBANKINTEREST_BANKNAMEFK + Utils.valNull(this.EntryID) + sqlFilter);
        }
        #endif

        #endregion


        #region ParentTables

        #region Variables

        private Bank _Bank = null;
        private AddressLocation _AddressLocation = null;
        private Customer _Customer = null;
        #endregion


        #region BankBankFK

        [ForeignKey("BankFK")]
        [InverseProperty("BankNameBankFKs")]
        public virtual Bank BankBankFK
        {
            get
            {
                if (this.BankFK < 1)
                    return null;

                if (_Bank == null)
                {
                    _Bank = DTO.Bank_X(BANK_ +
                        this.BankFK).FirstOrDefault();
                }
                return _Bank;
            }
        }
        #endregion


        #region AddressLocationAddressLocationFK

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("BankNameAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                if (!this.AddressLocationFK.HasValue)
                    return null;

                if (_AddressLocation == null)
                {
                    _AddressLocation = DTO.AddressLocation_X(ADDRESSLOCATION_ +
                        this.AddressLocationFK).FirstOrDefault();
                }
                return _AddressLocation;
            }
        }
        #endregion


        #region CustomerCustomerFK

        [ForeignKey("CustomerFK")]
        [InverseProperty("BankNameCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (!this.CustomerFK.HasValue)
                    return null;

                if (_Customer == null)
                {
                    _Customer = DTO.Customer_X(CUSTOMER_ +
                        this.CustomerFK).FirstOrDefault();
                }
                return _Customer;
            }
        }
        #endregion
        #endregion


        #if REPEAT // built in BankName.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return EXEC_ + SysDataSP + GET_FIRST_ROW_ONLY + Utils.GetSessionValue(Sessions.UserEntryID) +
                SESSIONID + Utils.GetSessionValue(Sessions.SessionID) + QUOT + PARAMETERSTRING + Utils.valNull(search) +
                PAGENO + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                PAGESIZE + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BankName.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return EXEC_ + SysDataSP + GET_FIRST_ROW_ONLY + Utils.GetSessionValue(Sessions.UserEntryID) +
                SESSIONID + Utils.GetSessionValue(Sessions.SessionID) + QUOT + PARAMETERSTRING + Utils.valNull(search) +
                FIRSTID + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BankName.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return EXEC_ + SysDataSP + GET_FIRST_ROW_ONLY + Utils.GetSessionValue(Sessions.UserEntryID) +
                SESSIONID + Utils.GetSessionValue(Sessions.SessionID) + QUOT + PARAMETERSTRING + Utils.valNull(search) +
                LASTID + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BankName.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return EXEC_ + SysDataSP + GET_FIRST_ROW_ONLY + Utils.GetSessionValue(Sessions.UserEntryID) +
                SESSIONID + Utils.GetSessionValue(Sessions.SessionID) + QUOT + PARAMETERSTRING + Utils.valNull(search) +
                PREVIOUSID + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BankName.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return EXEC_ + SysDataSP + GET_FIRST_ROW_ONLY + Utils.GetSessionValue(Sessions.UserEntryID) +
                SESSIONID + Utils.GetSessionValue(Sessions.SessionID) + QUOT + PARAMETERSTRING + Utils.valNull(search) +
                NEXTID + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
    #endregion

    #region BankName_Search
    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.BankName_Search in the schema.
    /// </summary>
    public partial class BankName_Search
    {
        public BankName_Search() { }


        #region Properties

        #if REPEAT // built in BankName_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BankFK_1 { get; set; }
        public int? BankFK_2 { get; set; }
        public string BranchName_1 { get; set; }
        public string TerminalId_1 { get; set; }
        public string SwiftCode_1 { get; set; }
        public string SortCode_1 { get; set; }
        public string BranchCode_1 { get; set; }
        public string BIC_1 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        #endif
        #endregion


        public string Search()
        {
            return EXEC_ + SysDataSP + GET_FIRST_ROW_ONLY + Utils.GetSessionValue(Sessions.UserEntryID) +
                SESSIONID + Utils.GetSessionValue(Sessions.SessionID) +
                (this.EntryID_1 == null ? "" : ENTRYID_1 + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ENTRYID_2 + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.BankFK_1 == null ? "" : BANKFK_1 + Utils.valNull(this.BankFK_1.ToString(), true)) +
                (this.BankFK_2 == null ? "" : BANKFK_2 + Utils.valNull(this.BankFK_2.ToString(), true)) +
                (this.BranchName_1 == null ? "" : BRANCHNAME_1 + Utils.valNull(this.BranchName_1, false)) +
                (this.TerminalId_1 == null ? "" : TERMINALID_1 + Utils.valNull(this.TerminalId_1, false)) +
                (this.SwiftCode_1 == null ? "" : SWIFTCODE_1 + Utils.valNull(this.SwiftCode_1, false)) +
                (this.SortCode_1 == null ? "" : SORTCODE_1 + Utils.valNull(this.SortCode_1, false)) +
                (this.BranchCode_1 == null ? "" : BRANCHCODE_1 + Utils.valNull(this.BranchCode_1, false)) +
                (this.BIC_1 == null ? "" : BIC_1_Q + Utils.valNull(this.BIC_1, false)) +
                (this.AddressLocationFK_1 == null ? "" : ADDRESSLOCATIONFK_1 + Utils.valNull(this.AddressLocationFK_1.ToString(), true)) +
                (this.AddressLocationFK_2 == null ? "" : ADDRESSLOCATIONFK_2 + Utils.valNull(this.AddressLocationFK_2.ToString(), true)) +
                (this.CustomerFK_1 == null ? "" : CUSTOMERFK_1 + Utils.valNull(this.CustomerFK_1.ToString(), true)) +
                (this.CustomerFK_2 == null ? "" : CUSTOMERFK_2 + Utils.valNull(this.CustomerFK_2.ToString(), true));
        }
    }
    #endregion
}
