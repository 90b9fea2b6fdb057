/*
 * Holds search criteria for affidavit payments, bound from an MVC form and checked by data
 * annotations, and turns them into SQL text that selects from a table-valued search routine. Most
 * criteria come in pairs: the _1 property is the start of a range and the _2 property is its end,
 * and each numeric or date end carries a GenericCompare check against its start. Search reads the
 * current property values and two session values and joins them positionally into the routine
 * call, so the argument order must match the routine's parameters. The routine name defaults to
 * AffidavitPayment_GetSearch and can be replaced only through SysDataSP, which checks the new name
 * before storing it.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding stops posted form or query values from setting the
    /// routine name, so it can only be assigned in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AffidavitPayment_Search
    {
        /// <summary>
        /// Name placed right after "select * from"; Search reads it back through SysDataSP's
        /// private getter.
        /// </summary>
        private string SearchStr = "AffidavitPayment_GetSearch";

                
        
        private int? mEntryID_1;
        
        /// <summary>
        /// The pattern has no minus sign, so -3 fails while 0 or 42 pass.
        /// RegularExpressionAttribute treats null as valid, so leaving the field empty passes
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return this.mEntryID_1; }
            set { this.mEntryID_1 = value; }
        }
                
        
        private int? mAffidavitFK_1;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AffidavitFK")]
        public int? AffidavitFK_1
        {
            get { return this.mAffidavitFK_1; }
            set { this.mAffidavitFK_1 = value; }
        }
                
        
        private decimal? mAmount_1;
        
        /// <summary>
        /// Amount has no digit pattern, so negative or fractional values such as -12.50 pass.
        /// DataType.Currency only guides display and editor templates and adds no range check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? Amount_1
        {
            get { return this.mAmount_1; }
            set { this.mAmount_1 = value; }
        }
                
        
        private System.DateTime? mTransDate_1;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public System.DateTime? TransDate_1
        {
            get { return this.mTransDate_1; }
            set { this.mTransDate_1 = value; }
        }
                
        
        private System.DateTime? mValueDate_1;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public System.DateTime? ValueDate_1
        {
            get { return this.mValueDate_1; }
            set { this.mValueDate_1 = value; }
        }
                
        
        private int? mBankAccountFK_1;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1
        {
            get { return this.mBankAccountFK_1; }
            set { this.mBankAccountFK_1 = value; }
        }
                
        
        private int? mPaidBy_1;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PaidBy")]
        public int? PaidBy_1
        {
            get { return this.mPaidBy_1; }
            set { this.mPaidBy_1 = value; }
        }
                
        
        private string mPaymentRef_1;
        
        /// <summary>
        /// MaxLength(50) rejects a typed reference longer than 50 characters, and a null value
        /// passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string PaymentRef_1
        {
            get { return this.mPaymentRef_1; }
            set { this.mPaymentRef_1 = value; }
        }
                
        
        private string mReceiptRef_1;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiptRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ReceiptRef_1
        {
            get { return this.mReceiptRef_1; }
            set { this.mReceiptRef_1 = value; }
        }
                
        
        private string mNotes_1;
        
        /// <summary>
        /// Notes allows up to 150 characters, three times the limit on the reference fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_1
        {
            get { return this.mNotes_1; }
            set { this.mNotes_1 = value; }
        }
                
        
        private int? mEntryID_2;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this.mEntryID_2; }
            set { this.mEntryID_2 = value; }
        }
                
        
        private int? mAffidavitFK_2;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AffidavitFK")]
        [GenericCompare(CompareToPropertyName = "AffidavitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AffidavitFK_2
        {
            get { return this.mAffidavitFK_2; }
            set { this.mAffidavitFK_2 = value; }
        }
                
        
        private decimal? mAmount_2;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get { return this.mAmount_2; }
            set { this.mAmount_2 = value; }
        }
                
        
        private System.DateTime? mTransDate_2;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? TransDate_2
        {
            get { return this.mTransDate_2; }
            set { this.mTransDate_2 = value; }
        }
                
        
        private System.DateTime? mValueDate_2;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? ValueDate_2
        {
            get { return this.mValueDate_2; }
            set { this.mValueDate_2 = value; }
        }
                
        
        private int? mBankAccountFK_2;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2
        {
            get { return this.mBankAccountFK_2; }
            set { this.mBankAccountFK_2 = value; }
        }
                
        
        private int? mPaidBy_2;
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidBy_2
        {
            get { return this.mPaidBy_2; }
            set { this.mPaidBy_2 = value; }
        }
                
        
        private string mPaymentRef_2;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string PaymentRef_2
        {
            get { return this.mPaymentRef_2; }
            set { this.mPaymentRef_2 = value; }
        }
                
        
        private string mReceiptRef_2;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "ReceiptRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ReceiptRef_2
        {
            get { return this.mReceiptRef_2; }
            set { this.mReceiptRef_2 = value; }
        }
                
        
        private string mNotes_2;
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_2
        {
            get { return this.mNotes_2; }
            set { this.mNotes_2 = value; }
        }

        /// <summary>
        /// Outside code can replace the routine name, but only code in this class can read it, so
        /// Search is the sole consumer of the value.
        /// </summary>
        public string SysDataSP
        {
            private get { return this.SearchStr; }
            set
            {
                // Accepts one identifier or several joined by dots, each starting with a letter or
                // underscore, so "dbo.AffidavitPayment_GetSearch" passes while "x; drop" or "a..b"
                // fail. .NET's \w also matches Unicode letters and digits. Null is refused before
                // the regex, so IsMatch never receives it, and a rejected name leaves the previous
                // one in place.
                if (value == null || !System.Text.RegularExpressions.Regex.IsMatch(value, "^[A-Za-z_][\\w]*(\\.[A-Za-z_][\\w]*)*$"))
                {
                    throw new System.ArgumentException("Invalid search function name.", "value");
                }
                this.SearchStr = value;
            }
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal; for example, it's
        /// becomes it''s. Null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the call text in a fixed positional order. The user entry id and session id come
        /// first as quoted strings. Start and end values follow for EntryID, AffidavitFK, Amount,
        /// TransDate, ValueDate, BankAccountFK and PaidBy, then PaymentRef_1, ReceiptRef_1 and
        /// Notes_1, nineteen arguments in all. Adding, removing or reordering a criterion here must
        /// be matched in the routine's parameter list.
        /// </summary>
        public string Search()
        {
            // ToString on an empty int? returns "", so valNull receives an empty string for any
            // blank numeric field. Amount uses the invariant culture, so 1234.5 is written as
            // 1234.5 even where the current culture would produce 1234,5, whose comma would split
            // one value into two arguments. Dates pass through ToDateString first, and the three
            // text fields are given false instead of true as valNull's second argument.
            return "select * from " + SysDataSP +
                "\r\n    ('" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + 
                "' \r\n    ,   " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + " ,   " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) +
                " \r\n    ,   " + ErpWeb.Services.MyCode.Utils.valNull(AffidavitFK_1.ToString(), true) + " ,   " + ErpWeb.Services.MyCode.Utils.valNull(AffidavitFK_2.ToString(), true) +
                " \r\n    ,   " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + " ,   " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                " \r\n    , " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) +
                " \r\n    , " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) + " , " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) +
                " \r\n    ,   " + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + " ,   " + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) +
                " \r\n    ,   " + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(), true) + " ,   " + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(), true) +
                " \r\n   , " +  ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1, false) + "  , " + ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1, false) +
                " \r\n   , " +  ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) + ")";
         }
    }
}
