/*
 * Holds the criteria of a bank search as pairs of fields, where each _1 field is the start value
 * and each _2 field is the end value. Data-annotation attributes check lengths, digits and that
 * numeric end values are not below their start values. The class is excluded from MVC binding of
 * SysDataSP, so a posted form cannot set that name, while code can still assign it. Search then
 * joins the stored procedure name, two session values and each criterion it lists that is not null
 * into one text line.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    #region CURSOR.Code.bank_Modified

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Bank_Search
    {
        #region EntryID_1
        /// <summary>
        /// Start value of the EntryID range, paired with EntryID_2; null leaves it out of the
        /// Search text.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endregion

        #region BankName_1
        [Display(Name = "BankName")]
        [MaxLength(150)]
        public string BankName_1 { get; set; }
        #endregion

        #region AddressCountryFK_1
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressCountryFK_1 { get; set; }
        #endregion

        #region CentralBankCode_1
        [Display(Name = "CentralBankCode")]
        [MaxLength(150)]
        public string CentralBankCode_1 { get; set; }
        #endregion

        #region CustomerFK_1
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }
        #endregion

        #region IsInactive_1
        [Display(Name = "IsInactive")]
        public bool? IsInactive_1 { get; set; }
        #endregion

        #region NIPCode_1
        [Display(Name = "NIPCode")]
        [MaxLength(20)]
        public string NIPCode_1 { get; set; }
        #endregion
 
        #region EntryID_2
        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 and reports an error when it is below
        /// the start value; AddressCountryFK_2 and CustomerFK_2 follow the same rule.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        
        public int? EntryID_2 { get; set; }

        #endregion
        #region BankName_2
        [Display(Name = "BankName")]
        [MaxLength(150)]
        public string BankName_2 { get; set; }
        #endregion
        #region AddressCountryFK_2
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressCountryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        
        public int? AddressCountryFK_2 { get; set; }

        #endregion
        #region CentralBankCode_2
        [Display(Name = "CentralBankCode")]
        [MaxLength(150)]
        public string CentralBankCode_2 { get; set; }
        #endregion
        #region CustomerFK_2
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        
        public int? CustomerFK_2 { get; set; }

        #endregion
        #region IsInactive_2
        [Display(Name = "IsInactive")]
        public bool? IsInactive_2 { get; set; }
        #endregion
        #region NIPCode_2
        [Display(Name = "NIPCode")]
        [MaxLength(20)]
        public string NIPCode_2 { get; set; }
        #endregion        

        /// <summary>
        /// Defaults to "Bank_All", so Search names this procedure unless code assigns another one.
        /// </summary>
        private string _SysDataSP = "Bank_All";

        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, and it does so in Search.
            private get { return this._SysDataSP; }
            set { _SysDataSP = value; }
        }


        /// <summary>
        /// Returns a text description of the search; no query runs in this method.
        /// </summary>
        public string Search()
        {
            // Order is fixed: "SP: " plus the procedure name, then p_UserEntryID and p_SessionID
            // read through Utils.GetSessionValue, then " - Name: value" for each non-null
            // criterion. For example, with the default name and only EntryID_1 = 5 set, the text
            // is "SP: Bank_All p_UserEntryID: " plus the session user, " p_SessionID: " plus the
            // session id, then " - EntryID_1: " plus Utils.valNull("5", true).
            return "SP: " + SysDataSP + 
                " p_UserEntryID: " + Utils.GetSessionValue(Sessions.UserEntryID) +   
                " p_SessionID: " + Utils.GetSessionValue(Sessions.SessionID)     +               
                                (EntryID_1 == null ? "" : (" - EntryID_1: " + Utils.valNull(EntryID_1.ToString(), true))) +
                              (EntryID_2 == null ? "" : (" - EntryID_2: " + Utils.valNull(EntryID_2.ToString(), true)))   + 
                                (BankName_1 == null ? "" : (" - BankName_1: " + Utils.valNull(BankName_1, false))) +
                              (AddressCountryFK_1 == null ? "" : (" - AddressCountryFK_1: " + Utils.valNull(AddressCountryFK_1.ToString(), true))) +
                              (AddressCountryFK_2 == null ? "" : (" - AddressCountryFK_2: " + Utils.valNull(AddressCountryFK_2.ToString(), true)))   + 
                                (CentralBankCode_1 == null ? "" : (" - CentralBankCode_1: " + Utils.valNull(CentralBankCode_1, false))) +
                              (CustomerFK_1 == null ? "" : (" - CustomerFK_1: " + Utils.valNull(CustomerFK_1.ToString(), true))) +
                              (CustomerFK_2 == null ? "" : (" - CustomerFK_2: " + Utils.valNull(CustomerFK_2.ToString(), true)))   + 
                                (IsInactive_1 == null ? "" : (" - IsInactive_1: " + Utils.valNull(IsInactive_1.ToString(), true))) +
                                (NIPCode_1 == null ? "" : (" - NIPCode_1: " + Utils.valNull(NIPCode_1, false)));
        }   
    }
    #endregion
}
