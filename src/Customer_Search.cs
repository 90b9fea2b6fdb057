/*
 * Holds the criteria of a customer search form and turns them into the text of a stored procedure
 * call. Every filter comes as a pair of properties, a _1 start value and a _2 end value, and
 * attributes on the numeric and date _2 properties ask for each end to be at least its start. MVC
 * binds posted form fields onto the properties and the validation attributes check them. Search
 * then reads the properties and concatenates an EXEC statement with SysDataSP, the current user
 * and session, and one named argument for each filter that holds a value. Search only builds the
 * string and returns it to the caller.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Customer_Search
    {
        /// <summary>
        /// Leaves every filter null and SysDataSP at its default, so a fresh instance's Search
        /// emits only the user and session arguments until properties are set.
        /// </summary>
        public Customer_Search()
        {
        }

		/// <summary>
		/// Backing fields for the start (_1) values. DebuggerBrowsable Never hides them from
		/// debugger variable windows, so each value appears once, through its property. All of them
		/// start as null.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CorporateFK_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _NoncorporateFK_1;

        /// <summary>
        /// Money filters are decimal, so they hold base-10 amounts such as 0.10 exactly before
        /// Search writes them out as text.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _CreditLimit_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxId_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VATId_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UserDataFK_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PayerID_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastDepositDate_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastPaymentDate_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _QrPerTransactionLimit_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _QrDailyLimit_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsMerchantQrSuspended_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsCustomerQrSuspended_1;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        /// <summary>
        /// Backing fields for the end (_2) values, laid out like the _1 block and also starting as
        /// null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CorporateFK_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _NoncorporateFK_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _CreditLimit_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxId_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VATId_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UserDataFK_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PayerID_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastDepositDate_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastPaymentDate_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _QrPerTransactionLimit_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _QrDailyLimit_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsMerchantQrSuspended_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsCustomerQrSuspended_2;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        /// <summary>
        /// The pattern is tested against the number's text, so a negative start such as -4 fails
        /// because '-' is not a digit. A null value passes, because RegularExpressionAttribute
        /// accepts null, and Search then leaves the filter out.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        /// <summary>
        /// Same digits-only rule as EntryID_1. Display Name drops the _1 suffix, so labels and
        /// messages read CorporateFK for both bounds of the pair.
        /// </summary>
        [Display(Name = "CorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public System.Nullable<int> CorporateFK_1
        {
            get { return this._CorporateFK_1; }
            set { this._CorporateFK_1 = value; }
        }

        /// <summary>
        /// Digits-only start bound. A negative key entered here is rejected before Search runs.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        public System.Nullable<int> NoncorporateFK_1
        {
            get { return this._NoncorporateFK_1; }
            set { this._NoncorporateFK_1 = value; }
        }

        /// <summary>
        /// {0:0.00} shows two decimals, so 1500 reads 1500.00 and 12.347 reads 12.35; only the
        /// displayed text is rounded. ApplyFormatInEditMode puts the same text in edit boxes, so
        /// the value posted back arrives in that form.
        /// </summary>
        [Display(Name = "CreditLimit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
        public System.Nullable<decimal> CreditLimit_1
        {
            get { return this._CreditLimit_1; }
            set { this._CreditLimit_1 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "TaxId")]
        public string TaxId_1
        {
            get { return this._TaxId_1; }
            set { this._TaxId_1 = value; }
        }

        /// <summary>
        /// Same 50-character limit and empty-box behaviour as TaxId_1.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "VATId")]
        public string VATId_1
        {
            get { return this._VATId_1; }
            set { this._VATId_1 = value; }
        }

        /// <summary>
        /// Digits-only start bound for UserDataFK, checked the same way as EntryID_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "UserDataFK")]
        public System.Nullable<int> UserDataFK_1
        {
            get { return this._UserDataFK_1; }
            set { this._UserDataFK_1 = value; }
        }

        /// <summary>
        /// Up to 50 characters. Search sends it as text (valNull's second argument is false),
        /// unlike the numeric filters.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PayerID")]
        public string PayerID_1
        {
            get { return this._PayerID_1; }
            set { this._PayerID_1 = value; }
        }

        /// <summary>
        /// Date shown as a two-digit day, an abbreviated month name and a four-digit year, joined
        /// by hyphens. The month name comes from the current culture, and edit boxes show the same
        /// text.
        /// </summary>
        [Display(Name = "LastDepositDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> LastDepositDate_1
        {
            get { return this._LastDepositDate_1; }
            set { this._LastDepositDate_1 = value; }
        }

        /// <summary>
        /// Same date display as LastDepositDate_1. Search passes the value through ToDateString
        /// before adding it to the call.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "LastPaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> LastPaymentDate_1
        {
            get { return this._LastPaymentDate_1; }
            set { this._LastPaymentDate_1 = value; }
        }

        /// <summary>
        /// Two-decimal currency display, like CreditLimit_1.
        /// </summary>
        [Display(Name = "QrPerTransactionLimit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
        public System.Nullable<decimal> QrPerTransactionLimit_1
        {
            get { return this._QrPerTransactionLimit_1; }
            set { this._QrPerTransactionLimit_1 = value; }
        }

        /// <summary>
        /// Two-decimal currency display, like CreditLimit_1. Search writes it with
        /// InvariantCulture.
        /// </summary>
        [Display(Name = "QrDailyLimit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
        public System.Nullable<decimal> QrDailyLimit_1
        {
            get { return this._QrDailyLimit_1; }
            set { this._QrDailyLimit_1 = value; }
        }

        /// <summary>
        /// The nullable bool gives three states. Null means no filter and is left out of Search,
        /// while true or false is sent through bool's ToString as True or False.
        /// </summary>
        [Display(Name = "IsMerchantQrSuspended")]
        public System.Nullable<bool> IsMerchantQrSuspended_1
        {
            get { return this._IsMerchantQrSuspended_1; }
            set { this._IsMerchantQrSuspended_1 = value; }
        }

        /// <summary>
        /// Three-state flag handled the same way as IsMerchantQrSuspended_1.
        /// </summary>
        [Display(Name = "IsCustomerQrSuspended")]
        public System.Nullable<bool> IsCustomerQrSuspended_1
        {
            get { return this._IsCustomerQrSuspended_1; }
            set { this._IsCustomerQrSuspended_1 = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return this._Notes_1; }
            set { this._Notes_1 = value; }
        }

        /// <summary>
        /// GenericCompare is configured to require EntryID_2 &gt;= EntryID_1 and to show the given
        /// message otherwise. For example, a start of 10 with an end of 7 is rejected, while 10
        /// with 10 passes. The compared property is named by a string, so renaming EntryID_1 means
        /// updating this argument as well.
        /// </summary>
        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }

        /// <summary>
        /// Requires CorporateFK_2 &gt;= CorporateFK_1, along with the digits-only check.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "CorporateFK")]
        public System.Nullable<int> CorporateFK_2
        {
            get { return this._CorporateFK_2; }
            set { this._CorporateFK_2 = value; }
        }

        /// <summary>
        /// Requires NoncorporateFK_2 &gt;= NoncorporateFK_1. Both bounds are sent to Search as
        /// separate named arguments.
        /// </summary>
        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public System.Nullable<int> NoncorporateFK_2
        {
            get { return this._NoncorporateFK_2; }
            set { this._NoncorporateFK_2 = value; }
        }

        /// <summary>
        /// Requires CreditLimit_2 &gt;= CreditLimit_1, so a range of 500.00 to 100.00 fails
        /// validation.
        /// </summary>
        [Display(Name = "CreditLimit")]
        [GenericCompare(CompareToPropertyName = "CreditLimit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
        public System.Nullable<decimal> CreditLimit_2
        {
            get { return this._CreditLimit_2; }
            set { this._CreditLimit_2 = value; }
        }

        /// <summary>
        /// Same 50-character rule as TaxId_1. None of the text end values carries a GenericCompare.
        /// </summary>
        [Display(Name = "TaxId")]
        [MaxLength(50)]
        public string TaxId_2
        {
            get { return this._TaxId_2; }
            set { this._TaxId_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "VATId")]
        public string VATId_2
        {
            get { return this._VATId_2; }
            set { this._VATId_2 = value; }
        }

        /// <summary>
        /// Requires UserDataFK_2 &gt;= UserDataFK_1, with digits only.
        /// </summary>
        [Display(Name = "UserDataFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> UserDataFK_2
        {
            get { return this._UserDataFK_2; }
            set { this._UserDataFK_2 = value; }
        }

        [Display(Name = "PayerID")]
        [MaxLength(50)]
        public string PayerID_2
        {
            get { return this._PayerID_2; }
            set { this._PayerID_2 = value; }
        }

        /// <summary>
        /// Requires LastDepositDate_2 on or after LastDepositDate_1. The two dates are compared,
        /// not their displayed text.
        /// </summary>
        [Display(Name = "LastDepositDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "LastDepositDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> LastDepositDate_2
        {
            get { return this._LastDepositDate_2; }
            set { this._LastDepositDate_2 = value; }
        }

        /// <summary>
        /// Requires LastPaymentDate_2 on or after LastPaymentDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastPaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LastPaymentDate")]
        public System.Nullable<System.DateTime> LastPaymentDate_2
        {
            get { return this._LastPaymentDate_2; }
            set { this._LastPaymentDate_2 = value; }
        }

        /// <summary>
        /// Requires QrPerTransactionLimit_2 &gt;= QrPerTransactionLimit_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "QrPerTransactionLimit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "QrPerTransactionLimit")]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> QrPerTransactionLimit_2
        {
            get { return this._QrPerTransactionLimit_2; }
            set { this._QrPerTransactionLimit_2 = value; }
        }

        /// <summary>
        /// Requires QrDailyLimit_2 &gt;= QrDailyLimit_1.
        /// </summary>
        [Display(Name = "QrDailyLimit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "QrDailyLimit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
        public System.Nullable<decimal> QrDailyLimit_2
        {
            get { return this._QrDailyLimit_2; }
            set { this._QrDailyLimit_2 = value; }
        }

        [Display(Name = "IsMerchantQrSuspended")]
        public System.Nullable<bool> IsMerchantQrSuspended_2
        {
            get { return this._IsMerchantQrSuspended_2; }
            set { this._IsMerchantQrSuspended_2 = value; }
        }

        [Display(Name = "IsCustomerQrSuspended")]
        public System.Nullable<bool> IsCustomerQrSuspended_2
        {
            get { return this._IsCustomerQrSuspended_2; }
            set { this._IsCustomerQrSuspended_2 = value; }
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get { return this._Notes_2; }
            set { this._Notes_2 = value; }
        }

        /// <summary>
        /// Name of the stored procedure that Search calls, cust_Customer_SearchData unless code
        /// changes it. The class's Bind(Exclude = "SysDataSP") keeps MVC model binding from filling
        /// it from request data.
        /// </summary>
        private string _SysDataSP = "cust_Customer_SearchData";

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name, but only code
        /// inside Customer_Search reads it, in Search.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return this._SysDataSP;
            }
            set
            {
                this._SysDataSP = value;
            }
        }

        public string Search()
        {
            // Each filter is appended as " ,@Name=value" only when it has a value, and nothing is
            // appended for null ones. Because every argument is named, the order of the appends
            // does not decide which parameter gets which value. Decimals use InvariantCulture, so
            // 2500.5 is always written as "2500.5"; under a culture with a comma separator it
            // would become "2500,5", and that comma would split the argument list. Numbers and
            // flags pass true to valNull, text passes false, and dates go through ToDateString
            // first.
            return
				   " EXEC " + SysDataSP
				 + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                

                 + ((!EntryID_1.HasValue ) ? "" :
                    " ,@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                 + ((!EntryID_2.HasValue ) ? "" :
                    " ,@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + ((!CorporateFK_1.HasValue ) ? "" :
                    " ,@CorporateFK_1=" + MyCode.Utils.valNull(CorporateFK_1.ToString(), true))
                 + ((!CorporateFK_2.HasValue ) ? "" :
                    " ,@CorporateFK_2=" + MyCode.Utils.valNull(CorporateFK_2.ToString(), true))
                + ((!NoncorporateFK_1.HasValue ) ? "" :
                    " ,@NoncorporateFK_1=" + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                 + ((!NoncorporateFK_2.HasValue ) ? "" :
                    " ,@NoncorporateFK_2=" + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
                + ((!CreditLimit_1.HasValue ) ? "" :
                    " ,@CreditLimit_1=" + MyCode.Utils.valNull(CreditLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + ((!CreditLimit_2.HasValue ) ? "" :
                    " ,@CreditLimit_2=" + MyCode.Utils.valNull(CreditLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((TaxId_1==null ) ? "" :
                    " ,@TaxId_1=" + MyCode.Utils.valNull(TaxId_1, false))
                 + ((VATId_1==null ) ? "" :
                    " ,@VATId_1=" + MyCode.Utils.valNull(VATId_1, false))
                + ((!UserDataFK_1.HasValue ) ? "" :
                    " ,@UserDataFK_1=" + MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
                 + ((!UserDataFK_2.HasValue ) ? "" :
                    " ,@UserDataFK_2=" + MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
                + ((PayerID_1==null ) ? "" :
                    " ,@PayerID_1=" + MyCode.Utils.valNull(PayerID_1, false))
                + ((!LastDepositDate_1.HasValue ) ? "" :
                    " ,@LastDepositDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastDepositDate_1)))
                 + ((!LastDepositDate_2.HasValue ) ? "" :
                    " ,@LastDepositDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastDepositDate_2)))
                + ((!LastPaymentDate_1.HasValue ) ? "" :
                    " ,@LastPaymentDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastPaymentDate_1)))
                 + ((!LastPaymentDate_2.HasValue ) ? "" :
                    " ,@LastPaymentDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastPaymentDate_2)))
                + ((!QrPerTransactionLimit_1.HasValue ) ? "" :
                    " ,@QrPerTransactionLimit_1=" + MyCode.Utils.valNull(QrPerTransactionLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + ((!QrPerTransactionLimit_2.HasValue ) ? "" :
                    " ,@QrPerTransactionLimit_2=" + MyCode.Utils.valNull(QrPerTransactionLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((!QrDailyLimit_1.HasValue ) ? "" :
                    " ,@QrDailyLimit_1=" + MyCode.Utils.valNull(QrDailyLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + ((!QrDailyLimit_2.HasValue ) ? "" :
                    " ,@QrDailyLimit_2=" + MyCode.Utils.valNull(QrDailyLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((!IsMerchantQrSuspended_1.HasValue ) ? "" :
                    " ,@IsMerchantQrSuspended_1=" + MyCode.Utils.valNull(IsMerchantQrSuspended_1.ToString(), true))
                + ((!IsCustomerQrSuspended_1.HasValue ) ? "" :
                    " ,@IsCustomerQrSuspended_1=" + MyCode.Utils.valNull(IsCustomerQrSuspended_1.ToString(), true))
                + ((Notes_1==null ) ? "" :
                    " ,@Notes_1=" + MyCode.Utils.valNull(Notes_1, false))
                ;

        }
    }
}
