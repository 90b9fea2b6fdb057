/*
 * Holds start and end bounds for filtering insurance subscription records and turns the ones that
 * are set into one text command that runs a stored procedure. Each searchable column has a pair of
 * properties: the _1 property is the lower bound and the _2 property is the upper bound. MVC model
 * binding fills the properties from the request, and the validation attributes check each pair.
 * Search then builds the command, taking the procedure name from SysDataSP and the website and
 * session values from the session.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models;

/// <summary>
/// Excluding SysDataSP from binding means request data can never change the procedure name; it can
/// only be set from code.
/// </summary>
[Bind(Exclude = nameof(SysDataSP))]
public class InsuranceSubscription_Search
{
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    /// <summary>
    /// The end bound carries a GenericCompare against EntryID_1 with the GreaterThanOrEqual
    /// operator, so a range such as 10 to 5 is meant to be rejected with the message shown. Each
    /// numeric pair below repeats this layout.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(EntryID_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }

    /// <summary>
    /// Subscriber is treated as a numeric range like EntryID, with the same regular expression on
    /// both bounds.
    /// </summary>
    [Display(Name = "Subscriber")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? Subscriber_1 { get; set; }

    [Display(Name = "Subscriber")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(Subscriber_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? Subscriber_2 { get; set; }

    [Display(Name = "InsurancePlanPremiumFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? InsurancePlanPremiumFK_1 { get; set; }

    [Display(Name = "InsurancePlanPremiumFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(InsurancePlanPremiumFK_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? InsurancePlanPremiumFK_2 { get; set; }

    /// <summary>
    /// Because ApplyFormatInEditMode is true, the dd-MMM-yyyy format applies to edit fields as well
    /// as display, so a date shows as a two-digit day, a short month name and a four-digit year.
    /// </summary>
    [Display(Name = "CoverageStartDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? CoverageStartDate_1 { get; set; }

    [Display(Name = "CoverageStartDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(CoverageStartDate_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? CoverageStartDate_2 { get; set; }

    [Display(Name = "CoverageExpiryDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? CoverageExpiryDate_1 { get; set; }

    [Display(Name = "CoverageExpiryDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(CoverageExpiryDate_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? CoverageExpiryDate_2 { get; set; }

    /// <summary>
    /// Unlike the numeric and date pairs, the policy number bounds have no GenericCompare, only a
    /// length limit of 50 characters each.
    /// </summary>
    [Display(Name = "PolicyNumber")]
    [MaxLength(50)]
    public string PolicyNumber_1 { get; set; }

    [Display(Name = "PolicyNumber")]
    [MaxLength(50)]
    public string PolicyNumber_2 { get; set; }

    [Display(Name = "BillDetailsFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillDetailsFK_1 { get; set; }

    [Display(Name = "BillDetailsFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(BillDetailsFK_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? BillDetailsFK_2 { get; set; }

    [Display(Name = "InsuranceBrokerFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? InsuranceBrokerFK_1 { get; set; }

    [Display(Name = "InsuranceBrokerFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        CompareToPropertyName = nameof(InsuranceBrokerFK_1),
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? InsuranceBrokerFK_2 { get; set; }

    /// <summary>
    /// The default names the search procedure, so a new instance runs
    /// InsuranceSubscription_FillSearch unless code assigns SysDataSP.
    /// </summary>
    private string _sysDataSp = "InsuranceSubscription_FillSearch";

    /// <summary>
    /// The getter is private, so outside code can set the procedure name but can't read it back;
    /// only Search reads it.
    /// </summary>
    public string SysDataSP
    {
        private get => _sysDataSp;
        set => _sysDataSp = value;
    }

    /// <summary>
    /// Returns the command text rather than running it; the caller is responsible for executing it.
    /// </summary>
    public string Search()
    {
        // @WebSite and @SessionID always come first, followed by optional parameters in a fixed
        // order. Each property adds ", @Name = value" only when it isn't null. For example, if
        // only EntryID_1 and CoverageStartDate_2 are set, the command ends with the session
        // arguments, then @EntryID_1, then @CoverageStartDate_2. Numeric values pass true to
        // valNull, dates are converted with ToDateString first, and PolicyNumber_1 passes false.
        return "Exec " + SysDataSP + " @WebSite = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " +
               SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + (EntryID_1 != null ? ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true) : "") +
               (EntryID_2 != null ? ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true) : "") +
               (Subscriber_1 != null ? ", @Subscriber_1 = " + valNull(Subscriber_1.ToString(), true) : "") +
               (Subscriber_2 != null ? ", @Subscriber_2 = " + valNull(Subscriber_2.ToString(), true) : "") +
               (InsurancePlanPremiumFK_1 != null ? ", @InsurancePlanPremiumFK_1 = " + valNull(InsurancePlanPremiumFK_1.ToString(), true) : "") +
               (InsurancePlanPremiumFK_2 != null ? ", @InsurancePlanPremiumFK_2 = " + valNull(InsurancePlanPremiumFK_2.ToString(), true) : "") +
               (CoverageStartDate_1 != null
                   ? ", @CoverageStartDate_1 = " + valNull(ToDateString(CoverageStartDate_1))
                   : "") +
               (CoverageStartDate_2 != null
                   ? ", @CoverageStartDate_2 = " + valNull(ToDateString(CoverageStartDate_2))
                   : "") +
               (CoverageExpiryDate_1 != null
                   ? ", @CoverageExpiryDate_1 = " + valNull(ToDateString(CoverageExpiryDate_1))
                   : "") +
               (CoverageExpiryDate_2 != null
                   ? ", @CoverageExpiryDate_2 = " + valNull(ToDateString(CoverageExpiryDate_2))
                   : "") + (PolicyNumber_1 != null ? ", @PolicyNumber_1 = " + valNull(PolicyNumber_1, false) : "") +
               (BillDetailsFK_1 != null ? ", @BillDetailsFK_1 = " + valNull(BillDetailsFK_1.ToString(), true) : "") +
               (BillDetailsFK_2 != null ? ", @BillDetailsFK_2 = " + valNull(BillDetailsFK_2.ToString(), true) : "") +
               (InsuranceBrokerFK_1 != null ? ", @InsuranceBrokerFK_1 = " + valNull(InsuranceBrokerFK_1.ToString(), true) : "") +
               (InsuranceBrokerFK_2 != null ? ", @InsuranceBrokerFK_2 = " + valNull(InsuranceBrokerFK_2.ToString(), true) : "");
    }
}
