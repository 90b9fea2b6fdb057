/*
 * Holds the search criteria for subscription payments as start and end pairs and turns the filled
 * ones into the text of a stored procedure call. Model binding fills the _1 and _2 properties, and
 * the data annotations check them: ids must be digits only, and GenericCompare compares each end
 * value with its start. Search then joins the procedure name in SysDataSP, the session user, the
 * session id and one named parameter for each criterion that is not null. Nothing runs against the
 * database here; the caller executes the returned text.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #region Search Models
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SubscriptionPayment_Search
    {
        /// <summary>
        /// Default procedure name that Search puts at the front of its result; the SysDataSP setter
        /// replaces it for this instance.
        /// </summary>
        string _sysDataSP = "Subscribers.sptblSubscriptionPayments_Select_Search_New";
		
		/// <summary>
		/// Start of the EntryID range. The digits-only pattern is checked against the value's text,
		/// so a negative number fails it, while a null value passes and is left out of Search.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// End of the range; GenericCompare is set to require it to be greater than or equal to
		/// EntryID_1. The other _1/_2 pairs below follow the same scheme.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SubscriptionSubscribersFK")]
		public int? SubscriptionSubscribersFK_1 { get; set; }
		[GenericCompare(CompareToPropertyName = "SubscriptionSubscribersFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "SubscriptionSubscribersFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SubscriptionSubscribersFK_2 { get; set; }
		
		/// <summary>
		/// Dates use a day, abbreviated month name and four-digit year layout both when shown and
		/// when edited; Search converts them with Utils.ToDateString, not the default DateTime
		/// text.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "InvoiceDate")]
		public DateTime? InvoiceDate_1 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "InvoiceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "InvoiceDate")]
		public DateTime? InvoiceDate_2 { get; set; }
		
		/// <summary>
		/// Amounts show two decimals in forms. Search writes them with the invariant culture, so
		/// the decimal separator is always a dot: 12.5 stays 12.5 even on a server whose culture
		/// would write 12,5.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "InvoiceAmount")]
		public decimal? InvoiceAmount_1 { get; set; }
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "InvoiceAmount")]
		[GenericCompare(CompareToPropertyName = "InvoiceAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? InvoiceAmount_2 { get; set; }
		
		/// <summary>
		/// Text criterion capped at 100 characters; Search passes text to Utils.valNull with false,
		/// where ids and amounts use true.
		/// </summary>
		[Display(Name = "InvoiceRef")]
		[MaxLength(100)]
		public string InvoiceRef_1 { get; set; }
		[Display(Name = "InvoiceRef")]
		[MaxLength(100)]
		public string InvoiceRef_2 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DatePaid")]
		public DateTime? DatePaid_1 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DatePaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DatePaid")]
		public DateTime? DatePaid_2 { get; set; }
		
		[MaxLength(100)]
		[Display(Name = "PaymentRef")]
		public string PaymentRef_1 { get; set; }
		[MaxLength(100)]
		[Display(Name = "PaymentRef")]
		public string PaymentRef_2 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BankTransactionFK")]
		public int? BankTransactionFK_1 { get; set; }
		[Display(Name = "BankTransactionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BankTransactionFK_2 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BankTransactionObjectFK")]
		public int? BankTransactionObjectFK_1 { get; set; }
		[Display(Name = "BankTransactionObjectFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankTransactionObjectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BankTransactionObjectFK_2 { get; set; }
		
        /// <summary>
        /// Posted form values never fill this property because the class's Bind attribute excludes
        /// it, and it has a private getter. Only code that calls the setter can change the
        /// procedure that Search names.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            return	SysDataSP +  
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
            "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
	        (EntryID_1!=null?",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true):"") + 
	        (EntryID_2!=null?",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true):"") + 
	        (SubscriptionSubscribersFK_1!=null?",@SubscriptionSubscribersFK_1 = " + Utils.valNull(SubscriptionSubscribersFK_1.ToString(), true):"") + 
	        (SubscriptionSubscribersFK_2!=null?",@SubscriptionSubscribersFK_2 = " + Utils.valNull(SubscriptionSubscribersFK_2.ToString(), true):"") + 
	        (InvoiceDate_1!=null?",@InvoiceDate_1 = " + Utils.valNull(Utils.ToDateString(InvoiceDate_1)):"") + 
	        (InvoiceDate_2!=null?",@InvoiceDate_2 = " + Utils.valNull(Utils.ToDateString(InvoiceDate_2)):"") + 
	        (InvoiceAmount_1!=null?",@InvoiceAmount_1 = " + Utils.valNull(InvoiceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true):"") + 
	        (InvoiceAmount_2!=null?",@InvoiceAmount_2 = " + Utils.valNull(InvoiceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true):"") + 
	        (InvoiceRef_1!=null?",@InvoiceRef_1 = " + Utils.valNull(InvoiceRef_1, false):"") + 
	        (DatePaid_1!=null?",@DatePaid_1 = " + Utils.valNull(Utils.ToDateString(DatePaid_1)):"") + 
	        (DatePaid_2!=null?",@DatePaid_2 = " + Utils.valNull(Utils.ToDateString(DatePaid_2)):"") + 
	        (PaymentRef_1!=null?",@PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false):"") + 
	        (BankTransactionFK_1!=null?",@BankTransactionFK_1 = " + Utils.valNull(BankTransactionFK_1.ToString(), true):"") + 
	        (BankTransactionFK_2!=null?",@BankTransactionFK_2 = " + Utils.valNull(BankTransactionFK_2.ToString(), true):"") + 
	        (BankTransactionObjectFK_1!=null?",@BankTransactionObjectFK_1 = " + Utils.valNull(BankTransactionObjectFK_1.ToString(), true):"") + 
	        (BankTransactionObjectFK_2!=null?",@BankTransactionObjectFK_2 = " + Utils.valNull(BankTransactionObjectFK_2.ToString(), true):"");
        }
    }
	
    #endregion Search Models
}
