/*
 * Holds the filter inputs for a monthly tax payment trend search and turns them into one text
 * command. Each column comes as a _1/_2 pair of nullable properties: the _1 property is the start
 * value, and for most pairs the _2 property is tied back to it by GenericCompare with
 * GreaterThanOrEqual. MVC model binding fills these properties from the request, and the
 * DataAnnotations attributes validate them. Search() then reads the current properties and session
 * values on every call and joins them into a single string, adding a fragment only for each
 * non-null filter it tests.
 */
namespace ErpWeb.Services.Models
{
    using System;
    
    using MyCode;
    using A;

    /// <summary>
    /// Exclude names the property as a plain string, so renaming SysDataSP without changing this
    /// text would let request data bind to it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  class TaxPaymentTrendMonthly_Search
    {
                  /// <summary>
                  /// The backing fields hold no logic; the properties read and write them directly,
                  /// so a null field simply means Search leaves that filter out.
                  /// </summary>
                  int? iEntryID_1;
        /// <summary>
        /// For a non-string type the pattern is matched against the value's text, so an entry such
        /// as -5 fails ^\d+$. A null value passes and leaves the filter unused.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name ="EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        public int? EntryID_1 { get { return  this.iEntryID_1; } set { this.iEntryID_1 = value; } }	//Entry ID
                  int? iCustomerTaxAuthorityFK_1;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_1 { get { return  this.iCustomerTaxAuthorityFK_1; } set { this.iCustomerTaxAuthorityFK_1 = value; } }
                  int? iTaxTypeFK_1;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="TaxTypeFK")]
        public int? TaxTypeFK_1 { get { return  this.iTaxTypeFK_1; } set { this.iTaxTypeFK_1 = value; } }
                  /// <summary>
                  /// The field is named iYear_1 but backs pYear_1. A short holds years up to 32767,
                  /// and request text outside that range fails binding before validation runs.
                  /// </summary>
                  short? iYear_1;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="pYear")]
        public short? pYear_1 { get { return  this.iYear_1; } set { this.iYear_1 = value; } }
                  /// <summary>
                  /// A byte holds 0 to 255, and the digit pattern accepts any of them. Text such as
                  /// 300 fails conversion during binding instead.
                  /// </summary>
                  byte? iMonth_1;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="pMonth")]
        public byte? pMonth_1 { get { return  this.iMonth_1; } set { this.iMonth_1 = value; } }
                  /// <summary>
                  /// With the 0.00 format, a stored 1234.5 shows as 1234.50, and
                  /// ApplyFormatInEditMode gives edit boxes the same two decimals.
                  /// </summary>
                  decimal? iTotalPaid_1;
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name ="TotalPaid")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString ="{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalPaid_1 { get { return  this.iTotalPaid_1; } set { this.iTotalPaid_1 = value; } }	//Total Paid
                    /// <summary>
                    /// MaxLength(800) fails validation when the text is longer than 800 characters,
                    /// while null passes.
                    /// </summary>
                    string iNotes_1;
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name ="Notes")]
        public string Notes_1 { get { return  this.iNotes_1; } set { this.iNotes_1 = value; } }
                  /// <summary>
                  /// Dates show as a two-digit day, an abbreviated month name and a four-digit
                  /// year. The month name follows the current culture.
                  /// </summary>
                  DateTime? iLastRefreshDate_1;
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name ="LastRefreshDate")]
        public DateTime? LastRefreshDate_1 { get { return  this.iLastRefreshDate_1; } set { this.iLastRefreshDate_1 = value; } }	//Last Refresh Date

        
		  		  /// <summary>
		  		  /// This is the end of the EntryID range. GenericCompare finds EntryID_1 by its
		  		  /// name as a string, so renaming either property also means updating
		  		  /// CompareToPropertyName.
		  		  /// </summary>
		  		  int? iEntryID_2;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name ="EntryID")]
        public int? EntryID_2 { get { return  this.iEntryID_2; } set { this.iEntryID_2 = value; } }

		  		  int? iCustomerTaxAuthorityFK_2;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name ="CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_2 { get { return  this.iCustomerTaxAuthorityFK_2; } set { this.iCustomerTaxAuthorityFK_2 = value; } }

		  		  int? iTaxTypeFK_2;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name ="TaxTypeFK")]
        public int? TaxTypeFK_2 { get { return  this.iTaxTypeFK_2; } set { this.iTaxTypeFK_2 = value; } }

		  		  short? iYear_2;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name ="pYear")]
        public short? pYear_2 { get { return  this.iYear_2; } set { this.iYear_2 = value; } }

		  		  byte? iMonth_2;
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pMonth_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name ="pMonth")]
        public byte? pMonth_2 { get { return  this.iMonth_2; } set { this.iMonth_2 = value; } }

		  		  decimal? iTotalPaid_2;
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name ="TotalPaid")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString ="{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TotalPaid_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TotalPaid_2 { get { return  this.iTotalPaid_2; } set { this.iTotalPaid_2 = value; } }

		  		  /// <summary>
		  		  /// Unlike the other _2 properties, Notes_2 has no GenericCompare attribute.
		  		  /// </summary>
		  		  string iNotes_2;
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name ="Notes")]
        public string Notes_2 { get { return  this.iNotes_2; } set { this.iNotes_2 = value; } }

		  		  DateTime? iLastRefreshDate_2;
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastRefreshDate_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name ="LastRefreshDate")]
        public DateTime? LastRefreshDate_2 { get { return  this.iLastRefreshDate_2; } set { this.iLastRefreshDate_2 = value; } }
               
        /// <summary>
        /// The starting value comes from OTWB.B(745565). Because binding skips SysDataSP, Search
        /// uses this value unless code assigns another.
        /// </summary>
        string iSysDataSP =OTWB.B(745565);
        /// <summary>
        /// The getter is private, so outside code can assign the value, but only this class reads
        /// it.
        /// </summary>
        public string SysDataSP { private get { return iSysDataSP; } 
            set { this.iSysDataSP = value; } }
        
        /// <summary>
        /// Returns the built text without running it, so how the string gets executed is up to the
        /// caller.
        /// </summary>
        public string Search()
        {
             // The order is fixed: SysDataSP comes first, then the user's entry ID and the session
             // ID, each read through Utils.GetSessionValue with OTWB.B(1525) as its second
             // argument, then the filter fragments in property order. A null bound contributes an
             // empty string, so with only pYear_1 and pMonth_2 set, just those two fragments
             // follow the session part. Numbers pass through Utils.valNull with true and Notes_1
             // with false, while dates are first turned to text by Utils.ToDateString.
             return OTWB.B(5722) + SysDataSP +OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID,OTWB.B(1525))+OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID,OTWB.B(1525)) + (EntryID_1 == null ?"" :OTWB.B(16669)+ Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ?"" :OTWB.B(16700)+ Utils.valNull(EntryID_2.ToString(),true)) + (CustomerTaxAuthorityFK_1 == null ?"" :OTWB.B(287631)+ Utils.valNull(CustomerTaxAuthorityFK_1.ToString(),true)) + (CustomerTaxAuthorityFK_2 == null ?"" :OTWB.B(287692)+ Utils.valNull(CustomerTaxAuthorityFK_2.ToString(),true)) + (TaxTypeFK_1 == null ?"" :OTWB.B(237125)+ Utils.valNull(TaxTypeFK_1.ToString(),true)) + (TaxTypeFK_2 == null ?"" :OTWB.B(237160)+ Utils.valNull(TaxTypeFK_2.ToString(),true)) + (pYear_1 == null ?"" :OTWB.B(371949)+ Utils.valNull(pYear_1.ToString(),true)) + (pYear_2 == null ?"" :OTWB.B(371976)+ Utils.valNull(pYear_2.ToString(),true)) + (pMonth_1 == null ?"" :OTWB.B(372003)+ Utils.valNull(pMonth_1.ToString(),true)) + (pMonth_2 == null ?"" :OTWB.B(372032)+ Utils.valNull(pMonth_2.ToString(),true)) + (TotalPaid_1 == null ?"" :OTWB.B(745314)+ Utils.valNull(TotalPaid_1.ToString(),true)) + (TotalPaid_2 == null ?"" :OTWB.B(745349)+ Utils.valNull(TotalPaid_2.ToString(),true)) + (Notes_1 ==null ?"":OTWB.B(17503)+Utils.valNull(Notes_1,false))+ (LastRefreshDate_1 == null ?"" :OTWB.B(744930)+ Utils.valNull(Utils.ToDateString(LastRefreshDate_1))) + (LastRefreshDate_2 == null ?"" :OTWB.B(744977)+ Utils.valNull(Utils.ToDateString(LastRefreshDate_2)));
        }
    }
}
