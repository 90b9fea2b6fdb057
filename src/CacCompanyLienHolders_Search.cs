using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class CacCompanyLienHolders_Search
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? entryID1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? cacCompanyLienFK1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? lienHolderFK1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateStarted1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateStopped1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? filingDate1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? filedBy1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateConfirmed1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? confirmedBy1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? billDetailsFK1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? amountSecured1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? entryID2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? cacCompanyLienFK2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? lienHolderFK2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateStarted2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateStopped2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? filingDate2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? filedBy2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? dateConfirmed2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? confirmedBy2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? billDetailsFK2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? amountSecured2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes2;

    private string sysDataSP = null;

    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1
    {
        get { return entryID1; }
        set { entryID1 = value; }
    }

    [Display(Name = "CacCompanyLienFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CacCompanyLienFK_1
    {
        get { return cacCompanyLienFK1; }
        set { cacCompanyLienFK1 = value; }
    }

    [Display(Name = "LienHolderFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? LienHolderFK_1
    {
        get { return lienHolderFK1; }
        set { lienHolderFK1 = value; }
    }

    [Display(Name = "DateStarted")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? DateStarted_1
    {
        get { return dateStarted1; }
        set { dateStarted1 = value; }
    }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateStopped")]
    [DataType(DataType.Date)]
    public DateTime? DateStopped_1
    {
        get { return dateStopped1; }
        set { dateStopped1 = value; }
    }

    [DataType(DataType.Date)]
    [Display(Name = "FilingDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? FilingDate_1
    {
        get { return filingDate1; }
        set { filingDate1 = value; }
    }

    [Display(Name = "FiledBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FiledBy_1
    {
        get { return filedBy1; }
        set { filedBy1 = value; }
    }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateConfirmed")]
    public DateTime? DateConfirmed_1
    {
        get { return dateConfirmed1; }
        set { dateConfirmed1 = value; }
    }

    [Display(Name = "ConfirmedBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ConfirmedBy_1
    {
        get { return confirmedBy1; }
        set { confirmedBy1 = value; }
    }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "BillDetailsFK")]
    public int? BillDetailsFK_1
    {
        get { return billDetailsFK1; }
        set { billDetailsFK1 = value; }
    }

    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "AmountSecured")]
    [DataType(DataType.Currency)]
    public decimal? AmountSecured_1
    {
        get { return amountSecured1; }
        set { amountSecured1 = value; }
    }

    [Display(Name = "Notes")]
    [MaxLength(2000)]
    public string Notes_1
    {
        get { return notes1; }
        set { notes1 = value; }
    }

    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2
    {
        get { return entryID2; }
        set { entryID2 = value; }
    }

    [Display(Name = "CacCompanyLienFK")]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CacCompanyLienFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CacCompanyLienFK_2
    {
        get { return cacCompanyLienFK2; }
        set { cacCompanyLienFK2 = value; }
    }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "LienHolderFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "LienHolderFK")]
    public int? LienHolderFK_2
    {
        get { return lienHolderFK2; }
        set { lienHolderFK2 = value; }
    }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "DateStarted")]
    public DateTime? DateStarted_2
    {
        get { return dateStarted2; }
        set { dateStarted2 = value; }
    }

    [DataType(DataType.Date)]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "DateStopped")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateStopped_2
    {
        get { return dateStopped2; }
        set { dateStopped2 = value; }
    }

    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FilingDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [Display(Name = "FilingDate")]
    public DateTime? FilingDate_2
    {
        get { return filingDate2; }
        set { filingDate2 = value; }
    }

    [Display(Name = "FiledBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FiledBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? FiledBy_2
    {
        get { return filedBy2; }
        set { filedBy2 = value; }
    }

    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateConfirmed")]
    [DataType(DataType.Date)]
    public DateTime? DateConfirmed_2
    {
        get { return dateConfirmed2; }
        set { dateConfirmed2 = value; }
    }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ConfirmedBy")]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? ConfirmedBy_2
    {
        get { return confirmedBy2; }
        set { confirmedBy2 = value; }
    }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "BillDetailsFK")]
    public int? BillDetailsFK_2
    {
        get { return billDetailsFK2; }
        set { billDetailsFK2 = value; }
    }

    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AmountSecured_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "AmountSecured")]
    [DataType(DataType.Currency)]
    public decimal? AmountSecured_2
    {
        get { return amountSecured2; }
        set { amountSecured2 = value; }
    }

    [Display(Name = "Notes")]
    [MaxLength(2000)]
    public string Notes_2
    {
        get { return notes2; }
        set { notes2 = value; }
    }

    public string SysDataSP
    {
        private get { return sysDataSP; }
        set { sysDataSP = value; }
    }

    #if REPEAT // built in CacCompanyLienHolders.Search.cs
    public string Search()
    {
        var resultSP = SysDataSP +
                       $" {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                       (EntryID_1.HasValue ? $",{Utils.valNull(EntryID_1.ToString(), true)}" : "") +
                       (EntryID_2.HasValue ? $",{Utils.valNull(EntryID_2.ToString(), true)}" : "") +
                       (CacCompanyLienFK_1.HasValue ? $",{Utils.valNull(CacCompanyLienFK_1.ToString(), true)}" : "") +
                       (CacCompanyLienFK_2.HasValue ? $",{Utils.valNull(CacCompanyLienFK_2.ToString(), true)}" : "") +
                       (LienHolderFK_1.HasValue ? $",{Utils.valNull(LienHolderFK_1.ToString(), true)}" : "") +
                       (LienHolderFK_2.HasValue ? $",{Utils.valNull(LienHolderFK_2.ToString(), true)}" : "") +
                       (DateStarted_1.HasValue ? $",{Utils.valNull(Utils.ToDateString(DateStarted_1))}" : "") + 
                       (DateStarted_2.HasValue ? $",{Utils.valNull(Utils.ToDateString(DateStarted_2))}" : "") +
                       (DateStopped_1.HasValue ? $",{Utils.valNull(Utils.ToDateString(DateStopped_1))}" : "") +
                       (DateStopped_2.HasValue ? $",{Utils.valNull(Utils.ToDateString(DateStopped_2))}" : "") +
                       (FilingDate_1.HasValue ? $",{Utils.valNull(Utils.ToDateString(FilingDate_1))}" : "") +
                       (FilingDate_2.HasValue ? $",{Utils.valNull(Utils.ToDateString(FilingDate_2))}" : "") +
                       (FiledBy_1.HasValue ? $",{Utils.valNull(FiledBy_1.ToString(), true)}" : "") +
                       (FiledBy_2.HasValue ? $",{Utils.valNull(FiledBy_2.ToString(), true)}" : "") +
                       (DateConfirmed_1.HasValue ? $",{Utils.valNull(Utils.ToDateString(DateConfirmed_1))}" : "") +
                       (DateConfirmed_2.HasValue ? $",{Utils.valNull(Utils.ToDateString(DateConfirmed_2))}" : "") +
                       (ConfirmedBy_1.HasValue ? $",{Utils.valNull(ConfirmedBy_1.ToString(), true)}" : "") +
                       (ConfirmedBy_2.HasValue ? $",{Utils.valNull(ConfirmedBy_2.ToString(), true)}" : "") +
                       (BillDetailsFK_1.HasValue ? $",{Utils.valNull(BillDetailsFK_1.ToString(), true)}" : "") +
                       (BillDetailsFK_2.HasValue ? $",{Utils.valNull(BillDetailsFK_2.ToString(), true)}" : "") +
                       (AmountSecured_1.HasValue ? $",{Utils.valNull(AmountSecured_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") +
                       (AmountSecured_2.HasValue ? $",{Utils.valNull(AmountSecured_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") +
                       "";
        return resultSP;
    }
    #endif
}
}
