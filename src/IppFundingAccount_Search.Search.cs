/*
 * Holds range-style search filters for funding-account records and turns them into a T-SQL EXEC
 * statement for a stored procedure. Each filter comes in a _1/_2 pair used as start and end
 * values. Search combines the procedure name, which QuoteProcedureName bracket-quotes, with the
 * current user and session IDs from the session and with each filter that is set, and returns the
 * statement as text.
 */
namespace ErpWeb.Services.Models
{
    using static Common;
    using ErpWeb.Services.MyCode;
    using System.Web;
    using ErpWeb.Services.Controllers;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IppFundingAccount_Search{

        /// <summary>
        /// Start value of the EntryID range; the _1/_2 pattern repeats for each filter below.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1{
		
            get; set;
		}
        /// <summary>
        /// GenericCompare rejects an end value below its start, e.g. EntryID_1 = 10 with EntryID_2
        /// = 5, but still allows either side to be left empty.
        /// </summary>
        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2{
		
            get; set;
		}

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_1 { get; set; }

        [Display(Name = "BankFK")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; }

        /// <summary>
        /// Notes filters are capped at 150 characters by validation.
        /// </summary>
        [Display(Name= "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name= "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// Defaults to the stored procedure that shares this class's name.
        /// </summary>
        private string _SysDataSP = "IppFundingAccount_Search";
        /// <summary>
        /// The getter is private, so only Search reads the name. The Bind Exclude on the class
        /// stops MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise each dot-separated part is wrapped
        /// in brackets, e.g. "dbo.[My]]Proc]" becomes "[dbo].[My]]Proc]".
        /// </summary>
        private static string QuoteProcedureName(string name){
            if (string.IsNullOrEmpty(name)) return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++){
                string part = parts[i];
                // Existing brackets are stripped and "]]" is unescaped first, so a part that is
                // already quoted is not double-wrapped.
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                // Each "]" is doubled so the part cannot close its own bracket early.
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// Parameters with no value are left out of the statement, so the procedure's own defaults
        /// apply to them. Notes_1 is left out only when it is null, so an empty string is still
        /// sent. Session values fall back to "0" through GetSessionValue.
        /// </summary>
        public string Search(){
            return (@"
Exec " + QuoteProcedureName(SysDataSP) + @" 
 @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
, @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + @"
" + (!EntryID_1.HasValue ? "" : @" , @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + @"
" + (!EntryID_2.HasValue ? "" : @" , @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + @"
" + (!CustomerFK_1.HasValue ? "" : @" , @CustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) + @"
" + (!CustomerFK_2.HasValue ? "" : @" , @CustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) + @"
" + (!BankFK_1.HasValue ? "" : @" , @BankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BankFK_1.ToString(), true)) + @"
" + (!BankFK_2.HasValue ? "" : @" , @BankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BankFK_2.ToString(), true)) + @"
" + (!CustomerBankAccountFK_1.HasValue ? "" : @" , @CustomerBankAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + @"
" + (!CustomerBankAccountFK_2.HasValue ? "" : @" , @CustomerBankAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + @"
" + (Notes_1 == null ? "" : @" , @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + @"
" );
}
}
}
