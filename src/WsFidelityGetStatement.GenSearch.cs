/*
 * Holds the filter values of a search form for statement records and turns them into the text of
 * one stored-procedure call. Most filters come as a pair. The _1 property is a value or lower
 * bound. For numeric and date filters, the matching _2 property is an upper bound that validation
 * requires to be greater than or equal to its _1 partner. After MVC binds and validates the posted
 * form, Search reads the filled properties and builds an EXEC statement for the procedure named in
 * SysDataSP, led by the session user and session id. Properties left null are omitted, so an empty
 * form yields only the two session arguments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsFidelityGetStatement_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsFidelityApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsFidelityApiFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppId")]
        public string AppId_1 { get; set; }

        [Display(Name = "AppKey")]
        [MaxLength(50)]
        public string AppKey_1 { get; set; }

        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year, because
        /// ApplyFormatInEditMode applies the display format to edit fields too.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "StatusCode")]
        public string StatusCode_1 { get; set; }

        [Display(Name = "StatusMessage")]
        [MaxLength(150)]
        public string StatusMessage_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        /// <summary>
        /// Second members of numeric and date pairs carry GenericCompare against their _1 partner,
        /// so a range such as EntryID 10 to 5 fails validation before Search runs.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "WsFidelityApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsFidelityApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsFidelityApiFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppId")]
        public string AppId_2 { get; set; }

        [Display(Name = "AppKey")]
        [MaxLength(50)]
        public string AppKey_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = "EndDate")]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_2 { get; set; }

        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public string StatusCode_2 { get; set; }

        [Display(Name = "StatusMessage")]
        [MaxLength(150)]
        public string StatusMessage_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }

        /// <summary>
        /// The class-level Bind attribute excludes this property from binding, and it can only be
        /// read inside the class. The procedure name in the EXEC text therefore cannot come from
        /// posted form data, though code can still set it before calling Search.
        /// </summary>
        public string SysDataSP
        { private get; set; } = "[prcADM_Generic_SearchByTypeName]";

        /// <summary>
        /// Returns the statement as text and does not run it.
        /// </summary>
        public string Search()
        {
            string query = $"";
            // The session arguments come first and are always present. A missing session value
            // falls back to the literal null, and the session id goes through
            // SingleQuotesExceptNull, which leaves that null fallback unquoted.
            query += $"EXEC {this.SysDataSP} @P_SessionUserFK = {Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @P_SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}";
            // Each later argument starts with its own comma, so any subset of filters can be
            // appended without a stray separator. With EntryID_1 = 5 and EntryID_2 = 9, the text
            // gains ,@P_EntryID and then ,@r2_EntryID, each carrying its value as passed through
            // valNull.
            query += this.EntryID_1 == null ? "" : $",@P_EntryID = {Utils.valNull(this.EntryID_1.ToString(), isNumeric: true)}";
            query += this.EntryID_2 == null ? "" : $",@r2_EntryID = {Utils.valNull(this.EntryID_2.ToString(), isNumeric: true)}";
            query += this.WsFidelityApiFK_1 == null ? "" : $",@P_WsFidelityApiFK = {Utils.valNull(this.WsFidelityApiFK_1.ToString(), isNumeric: true)}";
            query += this.WsFidelityApiFK_2 == null ? "" : $",@r2_WsFidelityApiFK = {Utils.valNull(this.WsFidelityApiFK_2.ToString(), isNumeric: true)}";
            // Text filters call valNull with isNumeric false, while integer filters are first
            // converted with ToString and call it with isNumeric true, so valNull is told which
            // kind of value it receives.
            query += this.AppId_1 == null ? "" : $",@p_AppId = {Utils.valNull(this.AppId_1, isNumeric: false)}";
            query += this.AppKey_1 == null ? "" : $",@p_AppKey = {Utils.valNull(this.AppKey_1, isNumeric: false)}";
            query += this.AccountNumber_1 == null ? "" : $",@p_AccountNumber = {Utils.valNull(this.AccountNumber_1, isNumeric: false)}";
            // Dates are turned into strings by ToDateString and then passed to valNull without an
            // isNumeric argument.
            query += this.StartDate_1 == null ? "" : $",@p_StartDate = {Utils.valNull(Utils.ToDateString(this.StartDate_1))}";
            query += this.StartDate_2 == null ? "" : $",@r2_StartDate = {Utils.valNull(Utils.ToDateString(this.StartDate_2))}";
            query += this.EndDate_1 == null ? "" : $",@p_EndDate = {Utils.valNull(Utils.ToDateString(this.EndDate_1))}";
            query += this.EndDate_2 == null ? "" : $",@r2_EndDate = {Utils.valNull(Utils.ToDateString(this.EndDate_2))}";
            query += this.StatusCode_1 == null ? "" : $",@p_StatusCode = {Utils.valNull(this.StatusCode_1, isNumeric: false)}";
            query += this.StatusMessage_1 == null ? "" : $",@p_StatusMessage = {Utils.valNull(this.StatusMessage_1, isNumeric: false)}";
            query += this.CustomerBankAccountFK_1 == null ? "" : $",@p_CustomerBankAccountFK = {Utils.valNull(this.CustomerBankAccountFK_1.ToString(), isNumeric: true)}";
            query += this.CustomerBankAccountFK_2 == null ? "" : $",@r2_CustomerBankAccountFK = {Utils.valNull(this.CustomerBankAccountFK_2.ToString(), isNumeric: true)}";
            // Every argument after the procedure name is named, so the procedure matches them by
            // name rather than by the order these lines append them.
            return query;
        }
    }
}
