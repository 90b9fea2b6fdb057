/*
 * Holds nullable search filters for account balance transactions and turns the ones that are set
 * into one procedure call string. Each _1 property is a filter start and each _2 property the end
 * of its range, checked by data annotations when the model is validated. Search reads the
 * properties, the procedure name in SysDataSP and two session values, and joins them as
 * semicolon-separated name=value pairs after @ArgumentList. SysDataSP must be set before Search is
 * called for a different procedure to be used.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System.Web;
    using System.Web.UI;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    #region Class :     Search 

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexAccountBalanceTrans_Search
    {
        #region Properties

        /// <summary>
        /// This default procedure follows exec in the string. Setting SysDataSP before Search
        /// replaces it, and the Bind attribute on the class keeps model binding from filling it
        /// from the request.
        /// </summary>
        private string _SysDataSP = "sp_SysData_WsSynenexAccountBalanceTrans";

        /// <summary>
        /// RegularExpression checks the value's string form, so 42 passes while -42 fails on the
        /// minus sign. A null value is not checked, so an empty filter stays valid.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSynenexAccountBalanceFK")]
        public int? WsSynenexAccountBalanceFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        /// <summary>
        /// MaxLength counts characters and lets null pass: 50 characters pass, 51 fail. The other
        /// text filters follow the same rule with their own limits.
        /// </summary>
        [Display(Name = "InstitutionCode")]
        [MaxLength(50)]
        public string InstitutionCode_1 { get; set; }

        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get; set; }

        [Display(Name = "AccountName")]
        [MaxLength(250)]
        public string AccountName_1 { get; set; }

        /// <summary>
        /// The format only affects display and editing: 12.5 shows as 12.50 while the property
        /// keeps the full value, and Search sends it without this format.
        /// </summary>
        [Display(Name = "DrAccountBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAccountBalance_1 { get; set; }

        [Display(Name = "CrAccountBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAccountBalance_1 { get; set; }

        /// <summary>
        /// GenericCompare requires this end to be greater than or equal to EntryID_1: 10 and 5
        /// fails, 10 and 10 passes. The compared property is named by a plain string, so renaming a
        /// _1 property means changing each such string.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSynenexAccountBalanceFK")]
        [GenericCompare(CompareToPropertyName = "WsSynenexAccountBalanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsSynenexAccountBalanceFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }

        [Display(Name = "InstitutionCode")]
        [MaxLength(50)]
        public string InstitutionCode_2 { get; set; }

        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_2 { get; set; }

        [Display(Name = "AccountName")]
        [MaxLength(250)]
        public string AccountName_2 { get; set; }

        [Display(Name = "DrAccountBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrAccountBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DrAccountBalance_2 { get; set; }

        [Display(Name = "CrAccountBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrAccountBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CrAccountBalance_2 { get; set; }

        /// <summary>
        /// The getter is private, so outside code can set the procedure name but can read it back
        /// only through the string Search returns.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the call string from the procedure name, the session values and each set filter,
        /// in a fixed order: EntryID, the two keys, the text filters, then the balances.
        /// </summary>
        public string Search()
        {
            // Start values go out under the bare name and end values with 2 appended, so EntryID_2
            // becomes EntryID2. Numbers are sent when HasValue and text when not null, so an empty
            // string is still sent. Both session lookups fall back to "system". Decimals use the
            // invariant culture, so 12.5 is sent as 12.5 under any thread culture, not as 12.50
            // and never with a comma. With only EntryID_1 = 5 set, the sole pair after the session
            // ones is ;EntryID= followed by valNull's result for "5".
            return @"exec " + SysDataSP + @" @ArgumentList=SessionUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "system") + @";SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "system") + (EntryID_1.HasValue ? (@";EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") + "" + (EntryID_2.HasValue ? (";EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "") + "" + (WsSynenexAccountBalanceFK_1.HasValue ? (";WsSynenexAccountBalanceFK=" + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexAccountBalanceFK_1.ToString(), true)) : "") + "" + (WsSynenexAccountBalanceFK_2.HasValue ? (";WsSynenexAccountBalanceFK2=" + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexAccountBalanceFK_2.ToString(), true)) : "") + "" + (CustomerBankAccountFK_1.HasValue ? (";CustomerBankAccountFK=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) : "") + "" + (CustomerBankAccountFK_2.HasValue ? (";CustomerBankAccountFK2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) : "") + "" + (InstitutionCode_1 != null ? (";InstitutionCode=" + ErpWeb.Services.MyCode.Utils.valNull(InstitutionCode_1, false)) : "") + "" + (AccountNumber_1 != null ? (";AccountNumber=" + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) : "") + "" + (AccountName_1 != null ? (";AccountName=" + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false)) : "") + "" + (DrAccountBalance_1.HasValue ? (";DrAccountBalance=" + ErpWeb.Services.MyCode.Utils.valNull(DrAccountBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + "" + (DrAccountBalance_2.HasValue ? (";DrAccountBalance2=" + ErpWeb.Services.MyCode.Utils.valNull(DrAccountBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + "" + (CrAccountBalance_1.HasValue ? (";CrAccountBalance=" + ErpWeb.Services.MyCode.Utils.valNull(CrAccountBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + "" + (CrAccountBalance_2.HasValue ? (";CrAccountBalance2=" + ErpWeb.Services.MyCode.Utils.valNull(CrAccountBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "");
        }

        #endregion Methods
    }

    #endregion Class :     Search
}
