using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;
namespace ErpWeb.Services.Models
{
public  partial class TaxTransBillsPayments_Search
{
#region "CompareToProperty"
    #region "EntryID"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1 = null;
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
    [Display(Name="EntryID")]
    public int? EntryID_1 {
        get { return this._EntryID_1; }
        set { this._EntryID_1 = value; }
    }
    #endregion
    #region "TaxTransBillsFK"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _TaxTransBillsFK_1 = null;
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
    [Display(Name="TaxTransBillsFK")]
    public int? TaxTransBillsFK_1 {
        get { return this._TaxTransBillsFK_1; }
        set { this._TaxTransBillsFK_1 = value; }
    }
    #endregion
    #region "PayerNuban"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _PayerNuban_1 = null;
    [Display(Name="PayerNuban")]
    [DataType(DataType.Currency)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.}")]
    public decimal? PayerNuban_1 {
        get { return this._PayerNuban_1; }
        set { this._PayerNuban_1 = value; }
    }
    #endregion
    #region "PayeeNuban"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _PayeeNuban_1 = null;
    [Display(Name="PayeeNuban")]
    [DataType(DataType.Currency)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.}")]
    public decimal? PayeeNuban_1 {
        get { return this._PayeeNuban_1; }
        set { this._PayeeNuban_1 = value; }
    }
    #endregion
    #region "AmountPaid"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _AmountPaid_1 = null;
    [Display(Name="AmountPaid")]
    [DataType(DataType.Currency)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
    public decimal? AmountPaid_1 {
        get { return this._AmountPaid_1; }
        set { this._AmountPaid_1 = value; }
    }
    #endregion
    #region "DatePaid"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DatePaid_1 = null;
    [Display(Name="DatePaid")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
    public DateTime? DatePaid_1 {
        get { return this._DatePaid_1; }
        set { this._DatePaid_1 = value; }
    }
    #endregion
    #region "PmtRef"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _PmtRef_1 = null;
    [Display(Name="PmtRef")]
    [MaxLength(250)]
    public string PmtRef_1 {
        get { return this._PmtRef_1; }
        set { this._PmtRef_1 = value; }
    }
    #endregion
    #region "EntryID"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2 = null;
    [Display(Name="EntryID")]
    [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
    public int? EntryID_2 {
        get { return this._EntryID_2; }
        set { this._EntryID_2 = value; }
    }
    #endregion
    #region "TaxTransBillsFK"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _TaxTransBillsFK_2 = null;
    [Display(Name="TaxTransBillsFK")]
    [GenericCompare(CompareToPropertyName="TaxTransBillsFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
    public int? TaxTransBillsFK_2 {
        get { return this._TaxTransBillsFK_2; }
        set { this._TaxTransBillsFK_2 = value; }
    }
    #endregion
    #region "PayerNuban"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _PayerNuban_2 = null;
    [Display(Name="PayerNuban")]
    [GenericCompare(CompareToPropertyName="PayerNuban_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Currency)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.}")]
    public decimal? PayerNuban_2 {
        get { return this._PayerNuban_2; }
        set { this._PayerNuban_2 = value; }
    }
    #endregion
    #region "PayeeNuban"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _PayeeNuban_2 = null;
    [Display(Name="PayeeNuban")]
    [GenericCompare(CompareToPropertyName="PayeeNuban_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Currency)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.}")]
    public decimal? PayeeNuban_2 {
        get { return this._PayeeNuban_2; }
        set { this._PayeeNuban_2 = value; }
    }
    #endregion
    #region "AmountPaid"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _AmountPaid_2 = null;
    [Display(Name="AmountPaid")]
    [GenericCompare(CompareToPropertyName="AmountPaid_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Currency)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
    public decimal? AmountPaid_2 {
        get { return this._AmountPaid_2; }
        set { this._AmountPaid_2 = value; }
    }
    #endregion
    #region "DatePaid"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DatePaid_2 = null;
    [Display(Name="DatePaid")]
    [GenericCompare(CompareToPropertyName="DatePaid_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
    public DateTime? DatePaid_2 {
        get { return this._DatePaid_2; }
        set { this._DatePaid_2 = value; }
    }
    #endregion
    #region "PmtRef"
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _PmtRef_2 = null;
    [Display(Name="PmtRef")]
    [MaxLength(250)]
    public string PmtRef_2 {
        get { return this._PmtRef_2; }
        set { this._PmtRef_2 = value; }
    }
    #endregion
#endregion
    private string _SysDataSP = Constants.StrTaxSystemStoredProcedureName;
    #if REPEAT // built in TaxTransBillsPayments_Search.cs
    public string SysDataSP {
        private get { return this._SysDataSP; }
        set { this._SysDataSP = value; }
    }
    #endif
    public string Search()
    {
        return SysDataSP + " @P_OP_ACTION='Select', @P_XML='" + "@P_UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + "@P_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1.HasValue ? " and EntryID >=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? " and EntryID <=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
            + (TaxTransBillsFK_1.HasValue ? " and TaxTransBillsFK >=" + MyCode.Utils.valNull(TaxTransBillsFK_1.ToString(), true) : "")
            + (TaxTransBillsFK_2.HasValue ? " and TaxTransBillsFK <=" + MyCode.Utils.valNull(TaxTransBillsFK_2.ToString(), true) : "")
            + (PayerNuban_1.HasValue ? " and PayerNuban >= " + MyCode.Utils.valNull(PayerNuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (PayerNuban_2.HasValue ? " and PayerNuban <= " + MyCode.Utils.valNull(PayerNuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (PayeeNuban_1.HasValue ? " and PayeeNuban >= " + MyCode.Utils.valNull(PayeeNuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (PayeeNuban_2.HasValue ? " and PayeeNuban <= " + MyCode.Utils.valNull(PayeeNuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (AmountPaid_1.HasValue ? " and AmountPaid >= " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (AmountPaid_2.HasValue ? " and AmountPaid <= " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (DatePaid_1.HasValue ? " and DatePaid >=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_1)) : "")
            + (DatePaid_2.HasValue ? " and DatePaid <=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_2)) : "")
            + (PmtRef_1 == null ? "" : " and PmtRef like " + MyCode.Utils.valNull(PmtRef_1, false));
    }
}
}
