/*
 * Holds the from/to criteria of a bank deposit beneficiaries search form and turns them into one
 * text command. Numeric and amount criteria come in pairs: the _1 property is the lower bound and
 * the _2 property is the upper bound. Data annotations check each field when the form posts.
 * Search reads the command name in SysDataSP, adds user and session values from the session, and
 * appends the criteria in a fixed order. The MVC Bind attribute excludes SysDataSP, so a posted
 * form cannot replace the command name.
 */
using System.Globalization;
using A;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankDepositBeneficiaries_Search
    {
        #region Constructors

        public BankDepositBeneficiaries_Search()
        {
        }

        #endregion

        #region Getter and Setter

        /// <summary>
        /// The digits-only pattern is checked against the value's text form. A negative number such
        /// as -5 fails it, while an empty field stays null and passes.
        /// </summary>
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = "BankDepositFK")]
        public int? BankDepositFK_1 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = "Beneficiary")]
        public int? Beneficiary_1 { get; set; }
        
        /// <summary>
        /// Amount has no pattern check. Its display format always shows two decimals, so 12.5
        /// appears as 12.50 in both display and edit views.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = "RevenueFK")]
        public int? RevenueFK_1 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "AgencyCode")]
        public string AgencyCode_1 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "RevenueCode")]
        public string RevenueCode_1 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = "BankTransactionFK")]
        public int? BankTransactionFK_1 { get; set; }
        
        /// <summary>
        /// GenericCompare ties this upper bound to EntryID_1. Every numeric and amount _2 property
        /// below follows the same pairing, while the text _2 properties carry only a length limit.
        /// </summary>
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankDepositFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BankDepositFK")]
        public int? BankDepositFK_2 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Beneficiary_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Beneficiary")]
        public int? Beneficiary_2 { get; set; }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RevenueFK")]
        public int? RevenueFK_2 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "AgencyCode")]
        public string AgencyCode_2 { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "RevenueCode")]
        public string RevenueCode_2 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        
        [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BankTransactionFK")]
        public int? BankTransactionFK_2 { get; set; }

        /// <summary>
        /// The default command name comes from A.OTWB.B when the object is built, and the setter
        /// can replace it.
        /// </summary>
        private string sysDataSP = A.OTWB.B(708500);
        public string SysDataSP
        {
            // The getter is private, so only Search inside this class reads the name.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the command text by plain concatenation. Every one of the 17 criterion slots is
        /// appended even when its property is null, so the command always has 19 values counting
        /// user and session. The values carry no names, so their order alone matches each one to
        /// its slot, and reordering a line shifts every later value.
        /// </summary>
        public string Search()
        {
            string toReturn = "";
            // The user entry id falls back to empty text when the session has none, and the
            // session id goes through SingleQuotesExceptNull.
            toReturn += " " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "";
            
	        // Numbers go to valNull with true and text with false. A null int? reaches it as null
	        // through ?.
	        toReturn += "," + Utils.valNull(EntryID_1?.ToString(), true);
	        toReturn += "," + Utils.valNull(EntryID_2?.ToString(), true);
	        toReturn += "," + Utils.valNull(BankDepositFK_1?.ToString(), true);
	        toReturn += "," + Utils.valNull(BankDepositFK_2?.ToString(), true);
	        toReturn += "," + Utils.valNull(Beneficiary_1?.ToString(), true);
	        toReturn += "," + Utils.valNull(Beneficiary_2?.ToString(), true);
	        // InvariantCulture keeps the dot as the decimal separator, so 1234.5 stays "1234.5"
	        // under any thread culture. A null amount is passed as an empty string rather than
	        // null.
	        toReturn += "," + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
	        toReturn += "," + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
	        toReturn += "," + Utils.valNull(RevenueFK_1?.ToString(), true);
	        toReturn += "," + Utils.valNull(RevenueFK_2?.ToString(), true);
	        // Each text criterion fills one slot, read from its _1 property.
	        toReturn += "," + Utils.valNull(AgencyCode_1, false);
	        toReturn += "," + Utils.valNull(RevenueCode_1, false);
	        toReturn += "," + Utils.valNull(PostingChartFK_1?.ToString(), true);
	        toReturn += "," + Utils.valNull(PostingChartFK_2?.ToString(), true);
	        toReturn += "," + Utils.valNull(Notes_1, false);
	        toReturn += "," + Utils.valNull(BankTransactionFK_1?.ToString(), true);
	        toReturn += "," + Utils.valNull(BankTransactionFK_2?.ToString(), true);
            
            return toReturn;
        }

        #endregion
    }
}
