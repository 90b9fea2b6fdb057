/*
 * Holds the search criteria for currencies and turns the filled ones into the text of a
 * stored-procedure call. Properties come in _1 and _2 pairs with the same display name, one for
 * each end of a range. MVC model binding fills them from a form, and validation attributes limit
 * their length and, for the two numeric pairs, their order. Search then reads them together with
 * the user and session IDs held in session state. The procedure name defaults to curr.ccf_sp_crud
 * and can be replaced in code but not from the request, since binding excludes SysDataSP.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Currency_Search
    {
        /// <summary>
        /// EntryID_1 and EntryID_2 are the low and high ends of an entry ID range; Search leaves
        /// out the parameter for any end that is null.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Int32
        public int? EntryID_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        /// <summary>
        /// String criteria carry the same MaxLength in their _1 and _2 forms, for example 150 for
        /// CurrencyName and 5 for Code, so longer input fails validation.
        /// </summary>
        [Display(Name = "CurrencyName")]
        [MaxLength(150)]
        public string CurrencyName_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(5)]
        [Display(Name = "Code")]
        public string Code_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [Display(Name = "CurrencyMajor")]
        [MaxLength(50)]
        public string CurrencyMajor_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [Display(Name = "CurrencyMinor")]
        [MaxLength(50)]
        public string CurrencyMinor_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [Display(Name = "CurrencyMajorSymbol")]
        [MaxLength(100)]
        public string CurrencyMajorSymbol_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [Display(Name = "CurrencyMinorSymbol")]
        [MaxLength(100)]
        public string CurrencyMinorSymbol_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMajorNameLong")]
        public string CurrencyMajorNameLong_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMajorNameShort")]
        public string CurrencyMajorNameShort_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMinorNameLong")]
        public string CurrencyMinorNameLong_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMinorNameShort")]
        public string CurrencyMinorNameShort_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        /// <summary>
        /// The pattern accepts digits only, so a negative country key fails validation.
        /// </summary>
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Int32
        public int? AddressCountryFK_1 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        /// <summary>
        /// GenericCompare fails validation when EntryID_2 is below EntryID_1, for example 4 against
        /// 10. Among these properties it appears only on EntryID_2 and AddressCountryFK_2.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Int32
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [Display(Name = "CurrencyName")]
        [MaxLength(150)]
        public string CurrencyName_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(5)]
        [Display(Name = "Code")]
        public string Code_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMajor")]
        public string CurrencyMajor_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [Display(Name = "CurrencyMinor")]
        [MaxLength(50)]
        public string CurrencyMinor_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(100)]
        [Display(Name = "CurrencyMajorSymbol")]
        public string CurrencyMajorSymbol_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(100)]
        [Display(Name = "CurrencyMinorSymbol")]
        public string CurrencyMinorSymbol_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMajorNameLong")]
        public string CurrencyMajorNameLong_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMajorNameShort")]
        public string CurrencyMajorNameShort_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMinorNameLong")]
        public string CurrencyMinorNameLong_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyMinorNameShort")]
        public string CurrencyMinorNameShort_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }
        /// <summary>
        /// Upper end of the country key range, checked against AddressCountryFK_1 in the same way
        /// that EntryID_2 is checked against EntryID_1.
        /// </summary>
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Int32
        [GenericCompare(CompareToPropertyName = "AddressCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressCountryFK_2 { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

        //To allow for flexibility; so 'sys_sp_crud' could be called instead
        private string _SysDataSP { [DebuggerStepThrough] get; [DebuggerStepThrough] set; } = "curr.ccf_sp_crud";
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but cannot read it
        /// back; Search reads it to start the call text.
        /// </summary>
        public string SysDataSP { [DebuggerStepThrough] private get => _SysDataSP; [DebuggerStepThrough] set => _SysDataSP = value; }

        public string Search()
        {
            // Each criterion is added only when it is non-null, so an empty string still adds its
            // parameter. Numeric values pass true as the second valNull argument and strings do
            // not. The trailing empty string adds nothing.
            return SysDataSP + " @CrudAction='S'" + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (CurrencyName_1 != null ? ",@CurrencyName_1=" + MyCode.Utils.valNull(CurrencyName_1) : "") +
                (Code_1 != null ? ",@Code_1=" + MyCode.Utils.valNull(Code_1) : "") +
                (CurrencyMajor_1 != null ? ",@CurrencyMajor_1=" + MyCode.Utils.valNull(CurrencyMajor_1) : "") +
                (CurrencyMinor_1 != null ? ",@CurrencyMinor_1=" + MyCode.Utils.valNull(CurrencyMinor_1) : "") +
                (CurrencyMajorSymbol_1 != null ? ",@CurrencyMajorSymbol_1=" + MyCode.Utils.valNull(CurrencyMajorSymbol_1) : "") +
                (CurrencyMinorSymbol_1 != null ? ",@CurrencyMinorSymbol_1=" + MyCode.Utils.valNull(CurrencyMinorSymbol_1) : "") +
                (CurrencyMajorNameLong_1 != null ? ",@CurrencyMajorNameLong_1=" + MyCode.Utils.valNull(CurrencyMajorNameLong_1) : "") +
                (CurrencyMajorNameShort_1 != null ? ",@CurrencyMajorNameShort_1=" + MyCode.Utils.valNull(CurrencyMajorNameShort_1) : "") +
                (CurrencyMinorNameLong_1 != null ? ",@CurrencyMinorNameLong_1=" + MyCode.Utils.valNull(CurrencyMinorNameLong_1) : "") +
                (CurrencyMinorNameShort_1 != null ? ",@CurrencyMinorNameShort_1=" + MyCode.Utils.valNull(CurrencyMinorNameShort_1) : "") +
                (AddressCountryFK_1 != null ? ",@AddressCountryFK_1=" + MyCode.Utils.valNull(AddressCountryFK_1.ToString(), true) : "") +
                (AddressCountryFK_2 != null ? ",@AddressCountryFK_2=" + MyCode.Utils.valNull(AddressCountryFK_2.ToString(), true) : "") +
                "";
        }
    }
}
