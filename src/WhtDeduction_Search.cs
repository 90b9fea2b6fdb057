/*
 * Holds the criteria of a WhtDeduction search form and turns them into one command string. Each
 * searchable column has a pair of properties: the _1 member is the start value and the _2 member
 * is the end value. Validation attributes check digits and lengths, and check that each numeric or
 * date end value is not below its start value. Search adds the current user and session values and
 * the SysDataSP prefix, then appends a numbered named parameter only for each filter that has a
 * value.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Data.SqlTypes;
	using System.ComponentModel.DataAnnotations;
	using System.Configuration;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtDeduction_Search
    {
        public WhtDeduction_Search()
        {
        }
			[Display(Name = "EntryID")]
		    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1 {get;set;}
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "TaxPayer")]
public int? TaxPayer_1 {get;set;}
			[Display(Name = "StateOfResidence")]
		    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? StateOfResidence_1 {get;set;}
			[Display(Name = "CurrencyFK")]
		    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? CurrencyFK_1 {get;set;}
			/// <summary>
			/// The format shows a two-digit day, abbreviated month name and four-digit year, and it
			/// applies in edit fields as well as on display.
			/// </summary>
			[DataType(DataType.Date)]
			[Display(Name = "DateDeducted")]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DateDeducted_1 {get;set;}
			[MaxLength(50)]
			[Display(Name = "Reference")]
public string Reference_1 {get;set;}
			[Display(Name = "Notes")]
			[MaxLength(400)]
public string Notes_1 {get;set;}
	
			
			/// <summary>
			/// The end value is checked against EntryID_1 with GreaterThanOrEqual, so a range of 10
			/// to 5 fails validation while 5 to 5 passes.
			/// </summary>
			[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "EntryID")]
public int? EntryID_2 {get;set;}
			[GenericCompare(CompareToPropertyName = "TaxPayer_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "TaxPayer")]
public int? TaxPayer_2 {get;set;}
			[GenericCompare(CompareToPropertyName = "StateOfResidence_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "StateOfResidence")]
public int? StateOfResidence_2 {get;set;}
			[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "CurrencyFK")]
public int? CurrencyFK_2 {get;set;}
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[GenericCompare(CompareToPropertyName = "DateDeducted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[Display(Name = "DateDeducted")]
public Nullable<DateTime> DateDeducted_2 {get;set;}
			[MaxLength(50)]
			[Display(Name = "Reference")]
public string Reference_2 {get;set;}
			[MaxLength(400)]
			[Display(Name = "Notes")]
public string Notes_2 {get;set;}
		
		/// <summary>
		/// Starts from the DBType_SP app setting, and the class-level Bind Exclude keeps form posts
		/// from overwriting it.
		/// </summary>
		private string _SysDataSP = ConfigurationManager.AppSettings["DBType_SP"];
        /// <summary>
        /// The getter is private, so other code can replace the prefix but only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns the command as text and does not run it.
        /// </summary>
        public string Search()
        {

            // The fixed part names WhtDeduction_Search and quotes the user entry ID and session ID
            // taken from the session. Each filter is then appended only when set. For example,
            // with EntryID_1 = 5 and every other field empty, the text ends with ",@P1:" followed
            // by what Utils.valNull returns for "5". Nullable values test HasValue, but
            // Reference_1 and Notes_1 test only for null, so an empty string still adds @P11 or
            // @P12. Dates pass through Utils.ToDateString first.
            return "execute("+SysDataSP+ " 'WhtDeduction_Search','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            		(!EntryID_1.HasValue ? "" : ",@P1:" + Utils.valNull(EntryID_1.ToString(), true))+
            		(!EntryID_2.HasValue ? "" : ",@P2:" + Utils.valNull(EntryID_2.ToString(), true))+						(!TaxPayer_1.HasValue ? "" : ",@P3:" + Utils.valNull(TaxPayer_1.ToString(), true))+
					(!TaxPayer_2.HasValue ? "" : ",@P4:" + Utils.valNull(TaxPayer_2.ToString(), true))+
            		(!StateOfResidence_1.HasValue ? "" : ",@P5:" + Utils.valNull(StateOfResidence_1.ToString(), true))+
					(!StateOfResidence_2.HasValue ? "" : ",@P6:" + Utils.valNull(StateOfResidence_2.ToString(), true))+
            		(!CurrencyFK_1.HasValue ? "" : ",@P7:" + Utils.valNull(CurrencyFK_1.ToString(), true))+
					(!CurrencyFK_2.HasValue ? "" : ",@P8:" + Utils.valNull(CurrencyFK_2.ToString(), true))+
            		(!DateDeducted_1.HasValue ? "" : ",@P9:" + Utils.valNull(Utils.ToDateString(DateDeducted_1)))+
					(!DateDeducted_2.HasValue ? "" : ",@P10:" + Utils.valNull(Utils.ToDateString(DateDeducted_2)))+			(Reference_1==null ? "" : ",@P11:" + Utils.valNull(Reference_1, false))+
			(Notes_1==null ? "" : ",@P12:" + Utils.valNull(Notes_1, false))
	;


        }
    }

}
