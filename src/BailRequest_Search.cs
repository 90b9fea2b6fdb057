/*
 * Turns a set of optional search filters into one text command that runs a stored procedure, for
 * use as a search model in an MVC form. Model binding fills the paired properties, and their
 * attributes check them first: digits only for the numbers, and each _2 value at least its _1
 * partner. Search() then reads the current user and session from session state and adds one named
 * argument for each filter that has a value. Each _1 property feeds a @param_X argument and each
 * _2 property a @param_StartX argument. The procedure name is kept out of binding and can only be
 * set from code.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A search object of type 'BailRequest'
    /// </summary>
    /// <remarks>
    /// For advanced users: When SysData stored procedures are used;
    /// Searchable attributes MUST BE named according to any one of the column naming schemes supported by SysDataUtils.CreateParameter() such as 'param_xyz' or 'param_StartXyz'
    /// </remarks>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailRequest_Search
    {
        public string SysDataSP { private get; set; } = "SysData_SP_TableSearch";

        /// <summary>
        /// Construct the stored procedure call by appending
        /// other non-null attributes and sanitize dates
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // The two session arguments always come first. Each filter is then added in a fixed
            // order, and only when HasValue is true, so null filters leave no trace. If every
            // filter is null, the result is just the procedure name with @SysUser and
            // @SysUserSession. Integer filters go through valNull with the true flag, while dates
            // are first formatted by ToDateString and passed without it. For example, with only
            // EntryID_1 = 5 and DateGranted_2 set, the command ends with ", @param_EntryID=" +
            // valNull("5", true), followed by ", @param_StartDateGranted=" and the formatted date.
            return "execute  " + SysDataSP + " @SysUser=" + @ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysUserSession=" + @ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(@ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
            + (!EntryID_1.HasValue ? "" : ", @param_EntryID=" + @ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ", @param_StartEntryID=" + @ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (!CaseSuspectFK_1.HasValue ? "" : ", @param_CaseSuspectFK=" + @ErpWeb.Services.MyCode.Utils.valNull(CaseSuspectFK_1.ToString(), true))
            + (!CaseSuspectFK_2.HasValue ? "" : ", @param_StartCaseSuspectFK=" + @ErpWeb.Services.MyCode.Utils.valNull(CaseSuspectFK_2.ToString(), true))
            + (!RequestedDate_1.HasValue ? "" : ", @param_RequestedDate=" + @ErpWeb.Services.MyCode.Utils.valNull(@ErpWeb.Services.MyCode.Utils.ToDateString(RequestedDate_1)))
            + (!RequestedDate_2.HasValue ? "" : ", @param_StartRequestedDate=" + @ErpWeb.Services.MyCode.Utils.valNull(@ErpWeb.Services.MyCode.Utils.ToDateString(RequestedDate_2)))
            + (!DateGranted_1.HasValue ? "" : ", @param_DateGranted=" + @ErpWeb.Services.MyCode.Utils.valNull(@ErpWeb.Services.MyCode.Utils.ToDateString(DateGranted_1)))
            + (!DateGranted_2.HasValue ? "" : ", @param_StartDateGranted=" + @ErpWeb.Services.MyCode.Utils.valNull(@ErpWeb.Services.MyCode.Utils.ToDateString(DateGranted_2)))
            + (!RequestingCounsel_1.HasValue ? "" : ", @param_RequestingCounsel=" + @ErpWeb.Services.MyCode.Utils.valNull(RequestingCounsel_1.ToString(), true))
            + (!RequestingCounsel_2.HasValue ? "" : ", @param_StartRequestingCounsel=" + @ErpWeb.Services.MyCode.Utils.valNull(RequestingCounsel_2.ToString(), true))
            ;
        }

        /// <summary>
        /// #1 of #2
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
        /// <summary>
        /// #1 of #2
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CaseSuspectFK")]
        public Nullable<int> CaseSuspectFK_1 { get; set; }
        /// <summary>
        /// #1 of #2
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestedDate")]
        public Nullable<DateTime> RequestedDate_1 { get; set; }
        /// <summary>
        /// #1 of #2
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateGranted")]
        public Nullable<DateTime> DateGranted_1 { get; set; }
        /// <summary>
        /// #1 of #2
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestingCounsel")]
        public Nullable<int> RequestingCounsel_1 { get; set; }
        /// <summary>
        /// #1 of #2
        /// </summary>
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }        
        /// <summary>
        /// #2 of #2
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        /// <summary>
        /// #2 of #2
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CaseSuspectFK")]
        [GenericCompare(CompareToPropertyName = "CaseSuspectFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CaseSuspectFK_2 { get; set; }
        /// <summary>
        /// #2 of #2
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestedDate")]
        [GenericCompare(CompareToPropertyName = "RequestedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> RequestedDate_2 { get; set; }
        /// <summary>
        /// #2 of #2
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateGranted")]
        [GenericCompare(CompareToPropertyName = "DateGranted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateGranted_2 { get; set; }
        /// <summary>
        /// #2 of #2
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestingCounsel")]
        [GenericCompare(CompareToPropertyName = "RequestingCounsel_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> RequestingCounsel_2 { get; set; }
        /// <summary>
        /// #2 of #2
        /// </summary>
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
    }
}
