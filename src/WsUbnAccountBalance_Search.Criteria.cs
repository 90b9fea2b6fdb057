using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class WsUbnAccountBalance_Search
    {
        public WsUbnAccountBalance_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "WsUbnAuthorizationTokenFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? WsUbnAuthorizationTokenFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerBankAccountFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        public DateTime? RequestDate_1 { get; set; }

        [Display(Name = "ResponseDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate_1 { get; set; }

        [MaxLength(20)]
        [Display(Name = "AccountCurrency")]
        public String AccountCurrency_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "AccountName")]
        public String AccountName_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountNo")]
        public String AccountNo_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountProduct")]
        public String AccountProduct_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountStatus")]
        public String AccountStatus_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "AmountHold")]
        public Decimal? AmountHold_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "AvailableBalanceToWithdraw")]
        public Decimal? AvailableBalanceToWithdraw_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "DrClearedBalance")]
        public Decimal? DrClearedBalance_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrClearedBalance")]
        public Decimal? CrClearedBalance_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "dAUE")]
        public String dAUE_1 { get; set; }

        [Display(Name = "FlagStaff")]
        public Boolean? FlagStaff_1 { get; set; }

        [Display(Name = "FlgEmployeeAccount")]
        public Boolean? FlgEmployeeAccount_1 { get; set; }

        [Display(Name = "HasCot")]
        public Boolean? HasCot_1 { get; set; }

        [Display(Name = "HasImage")]
        public Boolean? HasImage_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Lodgements")]
        public Decimal? Lodgements_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "NetBalance")]
        public Decimal? NetBalance_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoOfLodgements")]
        public Int32? NoOfLodgements_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoOfWithdrawals")]
        public Int32? NoOfWithdrawals_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "OdLimit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? OdLimit_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "TotalBalance")]
        public Decimal? TotalBalance_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "UnclearedBalance")]
        public Decimal? UnclearedBalance_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Withdrawals")]
        public Decimal? Withdrawals_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ResponseCode")]
        public String ResponseCode_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ErrorMessage")]
        public String ErrorMessage_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "DrClosingBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? DrClosingBalance_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "CrClosingBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? CrClosingBalance_1 { get; set; }

        [Display(Name = "DrOpeningBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? DrOpeningBalance_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrOpeningBalance")]
        public Decimal? CrOpeningBalance_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsUbnAuthorizationTokenFK")]
        [GenericCompare(CompareToPropertyName = "WsUbnAuthorizationTokenFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? WsUbnAuthorizationTokenFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerBankAccountFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? RequestDate_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ResponseDate")]
        [GenericCompare(CompareToPropertyName = "ResponseDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate_2 { get; set; }

        [MaxLength(20)]
        [Display(Name = "AccountCurrency")]
        public String AccountCurrency_2 { get; set; }

        [Display(Name = "AccountName")]
        [MaxLength(250)]
        public String AccountName_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountNo")]
        public String AccountNo_2 { get; set; }

        [Display(Name = "AccountProduct")]
        [MaxLength(50)]
        public String AccountProduct_2 { get; set; }

        [Display(Name = "AccountStatus")]
        [MaxLength(50)]
        public String AccountStatus_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AmountHold_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AmountHold")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? AmountHold_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AvailableBalanceToWithdraw_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AvailableBalanceToWithdraw")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal? AvailableBalanceToWithdraw_2 { get; set; }

        [Display(Name = "DrClearedBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DrClearedBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Decimal? DrClearedBalance_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "CrClearedBalance")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "CrClearedBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Decimal? CrClearedBalance_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "dAUE")]
        public String dAUE_2 { get; set; }

        [Display(Name = "FlagStaff")]
        public Boolean? FlagStaff_2 { get; set; }

        [Display(Name = "FlgEmployeeAccount")]
        public Boolean? FlgEmployeeAccount_2 { get; set; }

        [Display(Name = "HasCot")]
        public Boolean? HasCot_2 { get; set; }

        [Display(Name = "HasImage")]
        public Boolean? HasImage_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "Lodgements_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Lodgements")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? Lodgements_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "NetBalance")]
        [GenericCompare(CompareToPropertyName = "NetBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? NetBalance_2 { get; set; }

        [Display(Name = "NoOfLodgements")]
        [GenericCompare(CompareToPropertyName = "NoOfLodgements_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? NoOfLodgements_2 { get; set; }

        [Display(Name = "NoOfWithdrawals")]
        [GenericCompare(CompareToPropertyName = "NoOfWithdrawals_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? NoOfWithdrawals_2 { get; set; }

        [Display(Name = "OdLimit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "OdLimit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        public Decimal? OdLimit_2 { get; set; }

        [Display(Name = "TotalBalance")]
        [GenericCompare(CompareToPropertyName = "TotalBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal? TotalBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "UnclearedBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UnclearedBalance")]
        public Decimal? UnclearedBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Withdrawals")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Withdrawals_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Decimal? Withdrawals_2 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(50)]
        public String ResponseCode_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ErrorMessage")]
        public String ErrorMessage_2 { get; set; }

        [Display(Name = "DrClosingBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DrClosingBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Decimal? DrClosingBalance_2 { get; set; }

        [Display(Name = "CrClosingBalance")]
        [GenericCompare(CompareToPropertyName = "CrClosingBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal? CrClosingBalance_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrOpeningBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "DrOpeningBalance")]
        public Decimal? DrOpeningBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrOpeningBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CrOpeningBalance")]
        public Decimal? CrOpeningBalance_2 { get; set; }

        String sysDataSP = "GetWsUbnAccountBalances_Search";
        public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #if REPEAT // built in WsUbnAccountBalance_Search.cs
        public String Search()
        {
            return "OFFSET 0 ROWS FETCH NEXT 10 ROWS ONLY;" + SysDataSP
+ " @StaffUserPK=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ (EntryID_1 == null ? "" : ", @entryIDStart = " + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : ", @entryIDEnd = " + Utils.valNull(EntryID_2.ToString(), true))
+ (WsUbnAuthorizationTokenFK_1 == null ? "" : ", @wsUbnAuthorizationTokenFKStart = " + Utils.valNull(WsUbnAuthorizationTokenFK_1.ToString(), true))
+ (WsUbnAuthorizationTokenFK_2 == null ? "" : ", @wsUbnAuthorizationTokenFKEnd = " + Utils.valNull(WsUbnAuthorizationTokenFK_2.ToString(), true))
+ (CustomerBankAccountFK_1 == null ? "" : ", @customerBankAccountFKStart = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
+ (CustomerBankAccountFK_2 == null ? "" : ", @customerBankAccountFKEnd = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
+ (RequestDate_1 == null ? "" : ", @requestDateStart = " + Utils.valNull(Utils.ToDateString(RequestDate_1)))
+ (RequestDate_2 == null ? "" : ", @requestDateEnd = " + Utils.valNull(Utils.ToDateString(RequestDate_2)))
+ (ResponseDate_1 == null ? "" : ", @responseDateStart = " + Utils.valNull(Utils.ToDateString(ResponseDate_1)))
+ (ResponseDate_2 == null ? "" : ", @responseDateEnd = " + Utils.valNull(Utils.ToDateString(ResponseDate_2)))
+ (AccountCurrency_1 == null ? "" : ", @accountCurrencyStart = " + Utils.valNull(AccountCurrency_1, false))
+ (AccountName_1 == null ? "" : ", @accountNameStart = " + Utils.valNull(AccountName_1, false))
+ (AccountNo_1 == null ? "" : ", @accountNoStart = " + Utils.valNull(AccountNo_1, false))
+ (AccountProduct_1 == null ? "" : ", @accountProductStart = " + Utils.valNull(AccountProduct_1, false))
+ (AccountStatus_1 == null ? "" : ", @accountStatusStart = " + Utils.valNull(AccountStatus_1, false))
+ (AmountHold_1 == null ? "" : ", @amountHoldStart = " + Utils.valNull(AmountHold_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (AmountHold_2 == null ? "" : ", @amountHoldEnd = " + Utils.valNull(AmountHold_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (AvailableBalanceToWithdraw_1 == null ? "" : ", @availableBalanceToWithdrawStart = " + Utils.valNull(AvailableBalanceToWithdraw_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (AvailableBalanceToWithdraw_2 == null ? "" : ", @availableBalanceToWithdrawEnd = " + Utils.valNull(AvailableBalanceToWithdraw_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DrClearedBalance_1 == null ? "" : ", @drClearedBalanceStart = " + Utils.valNull(DrClearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DrClearedBalance_2 == null ? "" : ", @drClearedBalanceEnd = " + Utils.valNull(DrClearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (CrClearedBalance_1 == null ? "" : ", @crClearedBalanceStart = " + Utils.valNull(CrClearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (CrClearedBalance_2 == null ? "" : ", @crClearedBalanceEnd = " + Utils.valNull(CrClearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (dAUE_1 == null ? "" : ", @dAUEStart = " + Utils.valNull(dAUE_1, false))
+ (FlagStaff_1 == null ? "" : ", @flagStaffStart = " + Utils.valNull(FlagStaff_1.ToString(), true))
+ (FlgEmployeeAccount_1 == null ? "" : ", @flgEmployeeAccountStart = " + Utils.valNull(FlgEmployeeAccount_1.ToString(), true))
+ (HasCot_1 == null ? "" : ", @hasCotStart = " + Utils.valNull(HasCot_1.ToString(), true))
+ (HasImage_1 == null ? "" : ", @hasImageStart = " + Utils.valNull(HasImage_1.ToString(), true))
+ (Lodgements_1 == null ? "" : ", @lodgementsStart = " + Utils.valNull(Lodgements_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (Lodgements_2 == null ? "" : ", @lodgementsEnd = " + Utils.valNull(Lodgements_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (NetBalance_1 == null ? "" : ", @netBalanceStart = " + Utils.valNull(NetBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (NetBalance_2 == null ? "" : ", @netBalanceEnd = " + Utils.valNull(NetBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (NoOfLodgements_1 == null ? "" : ", @noOfLodgementsStart = " + Utils.valNull(NoOfLodgements_1.ToString(), true))
+ (NoOfLodgements_2 == null ? "" : ", @noOfLodgementsEnd = " + Utils.valNull(NoOfLodgements_2.ToString(), true))
+ (NoOfWithdrawals_1 == null ? "" : ", @noOfWithdrawalsStart = " + Utils.valNull(NoOfWithdrawals_1.ToString(), true))
+ (NoOfWithdrawals_2 == null ? "" : ", @noOfWithdrawalsEnd = " + Utils.valNull(NoOfWithdrawals_2.ToString(), true))
+ (OdLimit_1 == null ? "" : ", @odLimitStart = " + Utils.valNull(OdLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (OdLimit_2 == null ? "" : ", @odLimitEnd = " + Utils.valNull(OdLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (TotalBalance_1 == null ? "" : ", @totalBalanceStart = " + Utils.valNull(TotalBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (TotalBalance_2 == null ? "" : ", @totalBalanceEnd = " + Utils.valNull(TotalBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (UnclearedBalance_1 == null ? "" : ", @unclearedBalanceStart = " + Utils.valNull(UnclearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (UnclearedBalance_2 == null ? "" : ", @unclearedBalanceEnd = " + Utils.valNull(UnclearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (Withdrawals_1 == null ? "" : ", @withdrawalsStart = " + Utils.valNull(Withdrawals_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (Withdrawals_2 == null ? "" : ", @withdrawalsEnd = " + Utils.valNull(Withdrawals_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (ResponseCode_1 == null ? "" : ", @responseCodeStart = " + Utils.valNull(ResponseCode_1, false))
+ (ErrorMessage_1 == null ? "" : ", @errorMessageStart = " + Utils.valNull(ErrorMessage_1, false))
+ (DrClosingBalance_1 == null ? "" : ", @drClosingBalanceStart = " + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DrClosingBalance_2 == null ? "" : ", @drClosingBalanceEnd = " + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (CrClosingBalance_1 == null ? "" : ", @crClosingBalanceStart = " + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (CrClosingBalance_2 == null ? "" : ", @crClosingBalanceEnd = " + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DrOpeningBalance_1 == null ? "" : ", @drOpeningBalanceStart = " + Utils.valNull(DrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DrOpeningBalance_2 == null ? "" : ", @drOpeningBalanceEnd = " + Utils.valNull(DrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (CrOpeningBalance_1 == null ? "" : ", @crOpeningBalanceStart = " + Utils.valNull(CrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (CrOpeningBalance_2 == null ? "" : ", @crOpeningBalanceEnd = " + Utils.valNull(CrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }
}
