/*
 * Carries search criteria for statement transaction rows and turns them into one T-SQL EXEC
 * statement for a stored procedure. Each numeric and date column appears as a _1 start and a _2
 * end, linked by a greater-or-equal check, while text columns are plain values, and data
 * annotations drive MVC display and validation of all of them. Search reads the set properties
 * plus two session values and returns the statement as a string without running it. The class is
 * partial, so further members of it can be declared in other files.
 */
using System;
using ErpWeb.Services.MyCode;  
  
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsCalrariaGetStatementTrans_Search
	{

#region Properties

        private Nullable<int> _EntryID_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
		public Nullable<int> EntryID_1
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
        /// <summary>
        /// Lower bound on the parent statement key, with the same digits-only rule as EntryID_1.
        /// Search includes it only when it has a value.
        /// </summary>
        private Nullable<int> _WsCalrariaGetStatementFK_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="WsCalrariaGetStatementFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
		public Nullable<int> WsCalrariaGetStatementFK_1
		{
			get
			{
				return _WsCalrariaGetStatementFK_1;
			}
			set
			{
				_WsCalrariaGetStatementFK_1 = value;
			}
		}
        /// <summary>
        /// Lower bound on the amount. DisplayFormat with ApplyFormatInEditMode shows two decimals
        /// in both display and edit views, so 12.5 appears as 12.50. The digits-only pattern used
        /// on the integer fields is not applied to it.
        /// </summary>
        private Nullable<decimal> _Amount_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="Amount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> Amount_1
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
        private string _Narration_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="Narration")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Narration_1
		{
			get
			{
				return _Narration_1;
			}
			set
			{
				_Narration_1 = value;
			}
		}
        /// <summary>
        /// Record type filter, up to 50 characters, sent the same way as Narration_1.
        /// </summary>
        private string _RecordType_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="RecordType")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string RecordType_1
		{
			get
			{
				return _RecordType_1;
			}
			set
			{
				_RecordType_1 = value;
			}
		}
        /// <summary>
        /// Start of the transaction date range. It is shown as a two-digit day, an abbreviated
        /// month name and a four-digit year. Search converts it with ToDateString and then calls
        /// valNull with no flag, unlike the numeric fields, which pass true.
        /// </summary>
        private Nullable<DateTime> _TransactionDate_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransactionDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> TransactionDate_1
		{
			get
			{
				return _TransactionDate_1;
			}
			set
			{
				_TransactionDate_1 = value;
			}
		}
        /// <summary>
        /// Start of the value date range, formatted and sent like TransactionDate_1.
        /// </summary>
        private Nullable<DateTime> _ValueDate_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="ValueDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> ValueDate_1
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
        /// <summary>
        /// Lower bound on the balance, shown with two decimals like Amount_1 and sent through
        /// valNull(true).
        /// </summary>
        private Nullable<decimal> _Balance_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="Balance")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> Balance_1
		{
			get
			{
				return _Balance_1;
			}
			set
			{
				_Balance_1 = value;
			}
		}
        /// <summary>
        /// Sort code of the other party's bank, up to 50 characters. It is held as a string rather
        /// than a number, so it goes through valNull(false) like the other text filters.
        /// </summary>
        private string _TransPartyBankSortcode_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankSortcode")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankSortcode_1
		{
			get
			{
				return _TransPartyBankSortcode_1;
			}
			set
			{
				_TransPartyBankSortcode_1 = value;
			}
		}
        /// <summary>
        /// Other party's account number, held as text up to 50 characters and sent like the sort
        /// code.
        /// </summary>
        private string _TransPartyBankAccountNumber_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankAccountNumber_1
		{
			get
			{
				return _TransPartyBankAccountNumber_1;
			}
			set
			{
				_TransPartyBankAccountNumber_1 = value;
			}
		}
        /// <summary>
        /// Email list filter. Its 800-character limit is the largest here and is shared only with
        /// the phone list.
        /// </summary>
        private string _TransPartyEmailCsv_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyEmailCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyEmailCsv_1
		{
			get
			{
				return _TransPartyEmailCsv_1;
			}
			set
			{
				_TransPartyEmailCsv_1 = value;
			}
		}
        /// <summary>
        /// Phone list filter, up to 800 characters, sent as text when not null.
        /// </summary>
        private string _TransPartyPhoneCsv_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyPhoneCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyPhoneCsv_1
		{
			get
			{
				return _TransPartyPhoneCsv_1;
			}
			set
			{
				_TransPartyPhoneCsv_1 = value;
			}
		}
        /// <summary>
        /// Bank-side identifier filter, up to 100 characters.
        /// </summary>
        private string _BankUniqueID_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="BankUniqueID")]
		[System.ComponentModel.DataAnnotations.MaxLength(100)]
		public string BankUniqueID_1
		{
			get
			{
				return _BankUniqueID_1;
			}
			set
			{
				_BankUniqueID_1 = value;
			}
		}
        /// <summary>
        /// Lower bound on the other party's bank account key. It is digits only and omitted from
        /// the call while null.
        /// </summary>
        private Nullable<int> _TransPartyBankAccountFK_1 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
		public Nullable<int> TransPartyBankAccountFK_1
		{
			get
			{
				return _TransPartyBankAccountFK_1;
			}
			set
			{
				_TransPartyBankAccountFK_1 = value;
			}
		}
        /// <summary>
        /// End of the EntryID range. Its GenericCompare names EntryID_1 with GreaterThanOrEqual and
        /// an end-before-start message, so by that setting a start of 10 with an end of 5 is out of
        /// range, while 5 and 5 are equal and allowed.
        /// </summary>
        private Nullable<int> _EntryID_2 = null;
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
		public Nullable<int> EntryID_2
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
        /// <summary>
        /// End of the parent statement key range, tied to WsCalrariaGetStatementFK_1 by the same
        /// greater-or-equal setting.
        /// </summary>
        private Nullable<int> _WsCalrariaGetStatementFK_2 = null;
		[GenericCompare(CompareToPropertyName="WsCalrariaGetStatementFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="WsCalrariaGetStatementFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
		public Nullable<int> WsCalrariaGetStatementFK_2
		{
			get
			{
				return _WsCalrariaGetStatementFK_2;
			}
			set
			{
				_WsCalrariaGetStatementFK_2 = value;
			}
		}
        /// <summary>
        /// Upper bound on the amount, paired with Amount_1 by the same check. For example, 100.00
        /// to 250.00 forms a valid range.
        /// </summary>
        private Nullable<decimal> _Amount_2 = null;
		[GenericCompare(CompareToPropertyName="Amount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="Amount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> Amount_2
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
        /// <summary>
        /// Second narration value. Unlike the numeric and date pairs, it carries no GenericCompare
        /// link to its _1 partner.
        /// </summary>
        private string _Narration_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="Narration")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Narration_2
		{
			get
			{
				return _Narration_2;
			}
			set
			{
				_Narration_2 = value;
			}
		}
        /// <summary>
        /// Second record type value, limited to 50 characters, with no comparison to RecordType_1.
        /// </summary>
        private string _RecordType_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="RecordType")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string RecordType_2
		{
			get
			{
				return _RecordType_2;
			}
			set
			{
				_RecordType_2 = value;
			}
		}
        /// <summary>
        /// End of the transaction date range, checked against TransactionDate_1 with the
        /// greater-or-equal rule. Setting both ends to the same day therefore selects that single
        /// day.
        /// </summary>
        private Nullable<DateTime> _TransactionDate_2 = null;
		[GenericCompare(CompareToPropertyName="TransactionDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="TransactionDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> TransactionDate_2
		{
			get
			{
				return _TransactionDate_2;
			}
			set
			{
				_TransactionDate_2 = value;
			}
		}
        /// <summary>
        /// End of the value date range, compared with ValueDate_1 the same way.
        /// </summary>
        private Nullable<DateTime> _ValueDate_2 = null;
		[GenericCompare(CompareToPropertyName="ValueDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="ValueDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> ValueDate_2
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
        /// <summary>
        /// Upper bound on the balance, compared with Balance_1 and shown with two decimals.
        /// </summary>
        private Nullable<decimal> _Balance_2 = null;
		[GenericCompare(CompareToPropertyName="Balance_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="Balance")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> Balance_2
		{
			get
			{
				return _Balance_2;
			}
			set
			{
				_Balance_2 = value;
			}
		}
        /// <summary>
        /// Second sort code value. Its length limit matches TransPartyBankSortcode_1, and it has no
        /// range check.
        /// </summary>
        private string _TransPartyBankSortcode_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankSortcode")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankSortcode_2
		{
			get
			{
				return _TransPartyBankSortcode_2;
			}
			set
			{
				_TransPartyBankSortcode_2 = value;
			}
		}
        /// <summary>
        /// Second account number value, limited to 50 characters like its partner.
        /// </summary>
        private string _TransPartyBankAccountNumber_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankAccountNumber_2
		{
			get
			{
				return _TransPartyBankAccountNumber_2;
			}
			set
			{
				_TransPartyBankAccountNumber_2 = value;
			}
		}
        /// <summary>
        /// Second email list value, up to 800 characters.
        /// </summary>
        private string _TransPartyEmailCsv_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyEmailCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyEmailCsv_2
		{
			get
			{
				return _TransPartyEmailCsv_2;
			}
			set
			{
				_TransPartyEmailCsv_2 = value;
			}
		}
        /// <summary>
        /// Second phone list value, up to 800 characters.
        /// </summary>
        private string _TransPartyPhoneCsv_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyPhoneCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyPhoneCsv_2
		{
			get
			{
				return _TransPartyPhoneCsv_2;
			}
			set
			{
				_TransPartyPhoneCsv_2 = value;
			}
		}
        /// <summary>
        /// Second bank-side identifier value, up to 100 characters.
        /// </summary>
        private string _BankUniqueID_2 = null;
		[System.ComponentModel.DataAnnotations.Display(Name="BankUniqueID")]
		[System.ComponentModel.DataAnnotations.MaxLength(100)]
		public string BankUniqueID_2
		{
			get
			{
				return _BankUniqueID_2;
			}
			set
			{
				_BankUniqueID_2 = value;
			}
		}
        /// <summary>
        /// End of the bank account key range, compared with TransPartyBankAccountFK_1 by the
        /// greater-or-equal setting.
        /// </summary>
        private Nullable<int> _TransPartyBankAccountFK_2 = null;
		[GenericCompare(CompareToPropertyName="TransPartyBankAccountFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")] 
		public Nullable<int> TransPartyBankAccountFK_2
		{
			get
			{
				return _TransPartyBankAccountFK_2;
			}
			set
			{
				_TransPartyBankAccountFK_2 = value;
			}
		}

        /// <summary>
        /// Name of the stored procedure that Search executes. The class-level Bind(Exclude) keeps
        /// MVC model binding from setting it from request data. The private getter means only this
        /// class reads it, though code can still replace it through the public setter.
        /// </summary>
        private string _SysDataSP = "usp_ws_CalrariaGetStatementTrans_Select";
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

#endregion

#region Search
        
        public string Search()
        {
            // @BUFK is the only parameter written without a leading comma, so it must stay first.
            // Every later piece begins with " ," and can be left out without breaking the
            // parameter list. Numbers use ToString before valNull, dates use ToDateString, and
            // strings go to valNull directly. The final empty string only closes the
            // concatenation.
            return 
" EXEC " + SysDataSP + 
               " @BUFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID).valNull() +
               " ,@SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID).valNull()  + 
               (EntryID_1.HasValue ? " ,@EntryID_1 = " + EntryID_1.ToString().valNull(true) : "") +   
               (EntryID_2.HasValue ? " ,@EntryID_2 = " + EntryID_2.ToString().valNull(true) : "") +   
               (WsCalrariaGetStatementFK_1.HasValue ? " ,@WsCalrariaGetStatementFK_1 = " + WsCalrariaGetStatementFK_1.ToString().valNull(true) : "") +   
               (WsCalrariaGetStatementFK_2.HasValue ? " ,@WsCalrariaGetStatementFK_2 = " + WsCalrariaGetStatementFK_2.ToString().valNull(true) : "") +   
               (Amount_1.HasValue ? " ,@Amount_1 = " + Amount_1.ToString().valNull(true) : "") +   
               (Amount_2.HasValue ? " ,@Amount_2 = " + Amount_2.ToString().valNull(true) : "") +   
               (Narration_1 == null ? "" : " ,@Narration_1 = " + Narration_1.valNull(false)) +   
               (RecordType_1 == null ? "" : " ,@RecordType_1 = " + RecordType_1.valNull(false)) +   
               (TransactionDate_1.HasValue ? " ,@TransactionDate_1 = " + TransactionDate_1.ToDateString().valNull() : "") +   
               (TransactionDate_2.HasValue ? " ,@TransactionDate_2 = " + TransactionDate_2.ToDateString().valNull() : "") +   
               (ValueDate_1.HasValue ? " ,@ValueDate_1 = " + ValueDate_1.ToDateString().valNull() : "") +   
               (ValueDate_2.HasValue ? " ,@ValueDate_2 = " + ValueDate_2.ToDateString().valNull() : "") +   
               (Balance_1.HasValue ? " ,@Balance_1 = " + Balance_1.ToString().valNull(true) : "") +   
               (Balance_2.HasValue ? " ,@Balance_2 = " + Balance_2.ToString().valNull(true) : "") +   
               (TransPartyBankSortcode_1 == null ? "" : " ,@TransPartyBankSortcode_1 = " + TransPartyBankSortcode_1.valNull(false)) +   
               (TransPartyBankAccountNumber_1 == null ? "" : " ,@TransPartyBankAccountNumber_1 = " + TransPartyBankAccountNumber_1.valNull(false)) +   
               (TransPartyEmailCsv_1 == null ? "" : " ,@TransPartyEmailCsv_1 = " + TransPartyEmailCsv_1.valNull(false)) +   
               (TransPartyPhoneCsv_1 == null ? "" : " ,@TransPartyPhoneCsv_1 = " + TransPartyPhoneCsv_1.valNull(false)) +   
               (BankUniqueID_1 == null ? "" : " ,@BankUniqueID_1 = " + BankUniqueID_1.valNull(false)) +   
               (TransPartyBankAccountFK_1.HasValue ? " ,@TransPartyBankAccountFK_1 = " + TransPartyBankAccountFK_1.ToString().valNull(true) : "") +   
               (TransPartyBankAccountFK_2.HasValue ? " ,@TransPartyBankAccountFK_2 = " + TransPartyBankAccountFK_2.ToString().valNull(true) : "") +   
"";
        }
#endregion
	}
}
