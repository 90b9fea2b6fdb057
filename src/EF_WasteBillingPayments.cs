using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
#pragma warning disable IDE1006  // NamingStyle    

    [Table("tbWasteBillingPayments", Schema = "dbo")]
    public partial class WasteBillingPayments
    {
        #region Fields...

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WasteBillingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PaymentRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ReceiptRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        private WasteBilling _WasteBillingWasteBillingFK;
        private BankAccount _BankAccountBankAccountFK;
        private Currency _CurrencyCurrencyFK;
        private Customer _CustomerPaidBy;
        #endregion

        private static string sysModelFormProperties = "EntryID|AccessLevel|SysModelName|SysModelFormProperties|SysModelFormBuild|SysModelField|SysModelFieldProperties|SysModelFieldID|SysModelFieldLabel|SysModelFieldHint|SysModelFieldFormView|SysModelFieldDataView|"
+ "SysModelFieldInputFormat|SysModelFieldInputMask|SysModelFieldDisplayFormat|SysModelFieldDisplayMask|SysModelFieldFormSelectSelect2|SysModelFieldAutoCompleteSP|SysModelFieldSelectTable|SysModelFieldCascadeControl|SysModelFieldCascadeParameter|SysModelFieldRegularExpression|"
+ "SysModelFieldRequired|SysModelFieldRequiredMessage|SysModelFieldMinValue|SysModelFieldMinValueMessage|SysModelFieldMaxValue|SysModelFieldMaxValueMessage|SysModelFieldMinLength|SysModelFieldMinLengthMessage|SysModelFieldMaxLength|SysModelFieldMaxLengthMessage|"
+ "SysModelFieldTabOrder|SysModelFieldStyle|SysModelFieldClass|SysModelFieldGroup|SysModelFieldGroupLabel|SysModelFieldGroupLayoutTable|SysModelFieldGroupStyle|SysModelFieldGroupClass|SysKey|ParentKeyFK|ParentKey|"
+ "ParentKeyPropertyNameFK|ParentKeyPropertyName|SysLanguageFK|";

        #region Public Virtuals

        [ForeignKey("WasteBillingFK")]
        [InverseProperty("WasteBillingPaymentsWasteBillingFKs")]
        public virtual WasteBilling WasteBillingWasteBillingFK
        {  // read-only
            get
            {
                if (_WasteBillingWasteBillingFK == null)
                    _WasteBillingWasteBillingFK = (DTO.WasteBilling("SELECT * FROM tbWasteBilling WHERE EntryID=" + WasteBillingFK.ToString())).Result.FirstOrDefault();
                return _WasteBillingWasteBillingFK;
            }
        }

        [InverseProperty("WasteBillingPaymentsBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {  // read-only
            get
            {
                if (_BankAccountBankAccountFK == null)
                    _BankAccountBankAccountFK = (DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString())).Result.FirstOrDefault();
                return _BankAccountBankAccountFK;
            }
        }
        [InverseProperty("WasteBillingPaymentsCurrencyFKs")]

        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {  // read-only
            get
            {
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                    _CurrencyCurrencyFK = (DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString())).Result.FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }

        [ForeignKey("PaidBy")]
        [InverseProperty("WasteBillingPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {  // read-only
            get
            {
                if (_CustomerPaidBy == null && PaidBy != null)
                    _CustomerPaidBy = (DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy.ToString())).Result.FirstOrDefault();
                return _CustomerPaidBy;
            }
        }

        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + ", @i_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                    ;
        }
        #if REPEAT // built in WasteBillingPayments.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_Search=" + Utils.valNull(search)
                    + ", @i_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif


    }

    public partial class WasteBillingPayments_Search
    {
        #region Fields...

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WasteBillingFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WasteBillingFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PaymentRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ReceiptRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PaymentRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ReceiptRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy_2;
        #endregion

        #region constructors...
        public WasteBillingPayments_Search()
        {
        }
        #endregion

        string sysModelFormProperties = "EntryID|AccessLevel|SysModelName|SysModelFormProperties|SysModelFormBuild|SysModelField|SysModelFieldProperties|SysModelFieldID|SysModelFieldLabel|SysModelFieldHint|SysModelFieldFormView|SysModelFieldDataView|"
+ "SysModelFieldInputFormat|SysModelFieldInputMask|SysModelFieldDisplayFormat|SysModelFieldDisplayMask|SysModelFieldFormSelectSelect2|SysModelFieldAutoCompleteSP|SysModelFieldSelectTable|SysModelFieldCascadeControl|SysModelFieldCascadeParameter|SysModelFieldRegularExpression|"
+ "SysModelFieldRequired|SysModelFieldRequiredMessage|SysModelFieldMinValue|SysModelFieldMinValueMessage|SysModelFieldMaxValue|SysModelFieldMaxValueMessage|SysModelFieldMinLength|SysModelFieldMinLengthMessage|SysModelFieldMaxLength|SysModelFieldMaxLengthMessage|"
+ "SysModelFieldTabOrder|SysModelFieldStyle|SysModelFieldClass|SysModelFieldGroup|SysModelFieldGroupLabel|SysModelFieldGroupLayoutTable|SysModelFieldGroupStyle|SysModelFieldGroupClass|SysKey|ParentKeyFK|ParentKey|"
+ "ParentKeyPropertyNameFK|ParentKeyPropertyName|SysLanguageFK|";

        #if REPEAT // built in WasteBillingPayments_Search.cs
        public String Search()
        {
            return "exec " + SysDataSP
                    + " @i_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @i_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @i_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
                    + ", @i_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)
                    + ", @i_WasteBillingFK_1=" + Utils.valNull(WasteBillingFK_1.ToString(), true)
                    + ", @i_WasteBillingFK_2=" + Utils.valNull(WasteBillingFK_2.ToString(), true)
                    + ", @i_TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))
                    + ", @i_TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))
                    + ", @i_ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1))
                    + ", @i_ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2))
                    + ", @i_BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString(), true)
                    + ", @i_BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString(), true)
                    + ", @i_Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                    + ", @i_Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                    + ", @i_PaymentRef_1=" + Utils.valNull(PaymentRef_1, false)
                    + ", @i_ReceiptRef_1=" + Utils.valNull(ReceiptRef_1, false)
                    + ", @i_CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)
                    + ", @i_CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)
                    + ", @i_PaidBy_1=" + Utils.valNull(PaidBy_1.ToString(), true)
                    + ", @i_PaidBy_2=" + Utils.valNull(PaidBy_2.ToString(), true);

        }
        #endif

    }



#pragma warning restore IDE1006  // NamingStyle         

}
