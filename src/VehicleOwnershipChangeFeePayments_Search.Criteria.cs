using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class VehicleOwnershipChangeFeePayments_Search
{
    
    private int? _EntryID_1;
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    public int? EntryID_1
    {
        get
        {
            return _EntryID_1;
        }
        set
        {
            _EntryID_1 = value;
        }
    }

    
    private int? _VehicleOwnershipChangeFeeFK_1;
    [Display(Name = "VehicleOwnershipChangeFeeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    public int? VehicleOwnershipChangeFeeFK_1
    {
        get
        {
            return _VehicleOwnershipChangeFeeFK_1;
        }
        set
        {
            _VehicleOwnershipChangeFeeFK_1 = value;
        }
    }

    
    private DateTime? _TransDate_1;
    [Display(Name = "TransDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? TransDate_1
    {
        get
        {
            return _TransDate_1;
        }
        set
        {
            _TransDate_1 = value;
        }
    }

    
    private DateTime? _ValueDate_1;
    [Display(Name = "ValueDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? ValueDate_1
    {
        get
        {
            return _ValueDate_1;
        }
        set
        {
            _ValueDate_1 = value;
        }
    }

    
    private int? _BankAccountFK_1;
    [Display(Name = "BankAccountFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    public int? BankAccountFK_1
    {
        get
        {
            return _BankAccountFK_1;
        }
        set
        {
            _BankAccountFK_1 = value;
        }
    }

    
    private decimal? _Amount_1;
    [Display(Name = "Amount")]
    [DataType(DataType.Currency)]
    public decimal? Amount_1
    {
        get
        {
            return _Amount_1;
        }
        set
        {
            _Amount_1 = value;
        }
    }

    
    private string _PaymentRef_1;
    [Display(Name = "PaymentRef")]
    [MaxLength(50)]
    public string PaymentRef_1
    {
        get
        {
            return _PaymentRef_1;
        }
        set
        {
            _PaymentRef_1 = value;
        }
    }

    
    private string _ReceiptRef_1;
    [Display(Name = "ReceiptRef")]
    [MaxLength(50)]
    public string ReceiptRef_1
    {
        get
        {
            return _ReceiptRef_1;
        }
        set
        {
            _ReceiptRef_1 = value;
        }
    }

    
    private int? _CurrencyFK_1;
    [Display(Name = "CurrencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    public int? CurrencyFK_1
    {
        get
        {
            return _CurrencyFK_1;
        }
        set
        {
            _CurrencyFK_1 = value;
        }
    }

    
    private int? _PaidBy_1;
    [Display(Name = "PaidBy")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    public int? PaidBy_1
    {
        get
        {
            return _PaidBy_1;
        }
        set
        {
            _PaidBy_1 = value;
        }
    }

    
    private int? _EntryID_2;
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "EntryID")]
    public int? EntryID_2
    {
        get
        {
            return _EntryID_2;
        }
        set
        {
            _EntryID_2 = value;
        }
    }

    
    private int? _VehicleOwnershipChangeFeeFK_2;
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VehicleOwnershipChangeFeeFK_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "VehicleOwnershipChangeFeeFK")]
    public int? VehicleOwnershipChangeFeeFK_2
    {
        get
        {
            return _VehicleOwnershipChangeFeeFK_2;
        }
        set
        {
            _VehicleOwnershipChangeFeeFK_2 = value;
        }
    }

    
    private DateTime? _TransDate_2;
    [Display(Name = "TransDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? TransDate_2
    {
        get
        {
            return _TransDate_2;
        }
        set
        {
            _TransDate_2 = value;
        }
    }

    
    private DateTime? _ValueDate_2;
    [Display(Name = "ValueDate")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ValueDate_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? ValueDate_2
    {
        get
        {
            return _ValueDate_2;
        }
        set
        {
            _ValueDate_2 = value;
        }
    }

    
    private int? _BankAccountFK_2;
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BankAccountFK_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "BankAccountFK")]
    public int? BankAccountFK_2
    {
        get
        {
            return _BankAccountFK_2;
        }
        set
        {
            _BankAccountFK_2 = value;
        }
    }

    
    private decimal? _Amount_2;
    [DataType(DataType.Currency)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "Amount")]
    public decimal? Amount_2
    {
        get
        {
            return _Amount_2;
        }
        set
        {
            _Amount_2 = value;
        }
    }

    
    private string _PaymentRef_2;
    [Display(Name = "PaymentRef")]
    [MaxLength(50)]
    public string PaymentRef_2
    {
        get
        {
            return _PaymentRef_2;
        }
        set
        {
            _PaymentRef_2 = value;
        }
    }

    
    private string _ReceiptRef_2;
    [Display(Name = "ReceiptRef")]
    [MaxLength(50)]
    public string ReceiptRef_2
    {
        get
        {
            return _ReceiptRef_2;
        }
        set
        {
            _ReceiptRef_2 = value;
        }
    }

    
    private int? _CurrencyFK_2;
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "CurrencyFK")]
    public int? CurrencyFK_2
    {
        get
        {
            return _CurrencyFK_2;
        }
        set
        {
            _CurrencyFK_2 = value;
        }
    }

    
    private int? _PaidBy_2;
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PaidBy_1" , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name = "PaidBy")]
    public int? PaidBy_2
    {
        get
        {
            return _PaidBy_2;
        }
        set
        {
            _PaidBy_2 = value;
        }
    }

    private string _SysDataSP = "vwVehicleOwnershipChangeFeePayments";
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

    #if REPEAT // built in VehicleOwnershipChangeFeePayments_Search.cs
    public string Search()
    {
        string SQL = "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) +", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) +", @VehicleOwnershipChangeFeeFK_1=" + Utils.valNull(VehicleOwnershipChangeFeeFK_1.ToString(), true) +", @VehicleOwnershipChangeFeeFK_2=" + Utils.valNull(VehicleOwnershipChangeFeeFK_2.ToString(), true) +", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)) +", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)) +", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1)) +", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2)) +", @BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString(), true) +", @BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString(), true) +", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +", @PaymentRef_1=" + Utils.valNull(PaymentRef_1, false) +", @ReceiptRef_1=" + Utils.valNull(ReceiptRef_1, false) +", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) +", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) +", @PaidBy_1=" + Utils.valNull(PaidBy_1.ToString(), true) +", @PaidBy_2=" + Utils.valNull(PaidBy_2.ToString(), true);
    return SQL;
}
    #endif

}
}
