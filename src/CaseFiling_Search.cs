/*
 * Holds the start and end bounds of a range search over case filings and turns the values that are
 * set into a text command that executes a stored procedure. Each searchable column has a _1
 * property for the start bound and a _2 property for the end bound. The _2 properties carry a
 * GenericCompare attribute set to GreaterThanOrEqual against their _1 partner. Search reads this
 * state only when it is called, so it should run after binding and validation have filled the
 * properties.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means request data cannot set the procedure name.
    /// It can only change through code that assigns the setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseFiling_Search
    {
        
        /// <summary>
        /// The _1 properties are nullable, so any bound left empty is treated as "not filtered" by
        /// Search, which skips its parameter.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
        
    	[Display(Name = "FilingTypeFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FilingTypeFK_1 { get; set; } 

    	
        /// <summary>
        /// MaxLength(400) limits the text a user may enter for the name filter.
        /// </summary>
        [MaxLength(400)]
        [Display(Name = "ApplicationName")]
        
    	public string ApplicationName_1 { get; set; } 

    	
        [Display(Name = "FiledByApplicantFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledByApplicantFK_1 { get; set; } 

    	
        [Display(Name = "FiledByDefendantFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledByDefendantFK_1 { get; set; } 

    	
    	/// <summary>
    	/// The dd-MMM-yyyy format is also used in edit mode, so the date box shows the same text it
    	/// displays.
    	/// </summary>
    	[Display(Name = "DateFiled")]
        
        [DataType(DataType.Date)]
    	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? DateFiled_1 { get; set; } 

    	
        [Display(Name = "BillDetailsFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; } 

    	
    	/// <summary>
    	/// Two decimal places are shown, and also used while editing, for the claim amount.
    	/// </summary>
    	[Display(Name = "TotalMonetaryClaim")]
        
    
    	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? TotalMonetaryClaim_1 { get; set; }

    	
        /// <summary>
        /// The GenericCompare attributes on the _2 properties name their _1 partner and
        /// GreaterThanOrEqual, with the message saying the end value must not be less than the
        /// start value.
        /// </summary>
        [Display(Name = "EntryID")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         
         [GenericCompare(CompareToPropertyName = "EntryID_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        		
		
    	[Display(Name = "FilingTypeFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
         [GenericCompare(CompareToPropertyName = "FilingTypeFK_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FilingTypeFK_2 { get; set; } 
        		
		
    	/// <summary>
    	/// Unlike the other _2 properties, this one has no GenericCompare, and Search sends no
    	/// parameter for it.
    	/// </summary>
    	[Display(Name = "ApplicationName")]
        [MaxLength(400)]
        
    	public string ApplicationName_2 { get; set; } 
        		
		
    	[Display(Name = "FiledByApplicantFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
         [GenericCompare(CompareToPropertyName = "FiledByApplicantFK_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FiledByApplicantFK_2 { get; set; }
        		
		
    	[Display(Name = "FiledByDefendantFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
         [GenericCompare(CompareToPropertyName = "FiledByDefendantFK_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FiledByDefendantFK_2 { get; set; }
        		
		
    	[Display(Name = "DateFiled")]
        
        [DataType(DataType.Date)]
    	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        
         [GenericCompare(CompareToPropertyName = "DateFiled_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateFiled_2 { get; set; } 
        		
		
    	[Display(Name = "BillDetailsFK")]
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
         [GenericCompare(CompareToPropertyName = "BillDetailsFK_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; } 
        		
		
    	[Display(Name = "TotalMonetaryClaim")]
        
    
    	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        
         [GenericCompare(CompareToPropertyName = "TotalMonetaryClaim_1" 
                     , OperatorName = GenericCompareOperator.GreaterThanOrEqual
                     , ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalMonetaryClaim_2 { get; set; }
        		
        
		/// <summary>
		/// The default procedure name, used unless code assigns SysDataSP.
		/// </summary>
		string sysDataSP = "spCase_Filing_Search";
		public string SysDataSP
		{
			// The private getter lets only this class read the procedure name, which Search places
			// after "Exec".
			private get {return sysDataSP;}
			set {sysDataSP = value;}
		}

        /// <summary>
        /// Returns the command text only and does not run it.
        /// </summary>
        public string Search()
        {
            // The text starts with " Exec", the procedure name, @UserEntryID and @UserSessionID,
            // read from session values at call time. The session ID is passed through
            // SingleQuotesExceptNull. Each filter is then appended in a fixed order, each as
            // ",@Name =value", and only when the property HasValue or, for ApplicationName_1, is
            // not null. For example, if only EntryID_1 = 5 is set, the sole filter added is
            // ",@EntryID_Start =" followed by valNull("5"), and every _End parameter is left out.
            // Dates go through ToDateString before valNull. The name uses a valNull overload with
            // a false argument.
            return " Exec " + SysDataSP + " @UserEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +(EntryID_1.HasValue? ",@EntryID_Start =" + MyCode.Utils.valNull(EntryID_1.ToString()):"")+(EntryID_2.HasValue? ",@EntryID_End =" + MyCode.Utils.valNull(EntryID_2.ToString()):"")+(FilingTypeFK_1.HasValue? ",@FilingTypeFK_Start =" + MyCode.Utils.valNull(FilingTypeFK_1.ToString()):"")+(FilingTypeFK_2.HasValue? ",@FilingTypeFK_End =" + MyCode.Utils.valNull(FilingTypeFK_2.ToString()):"")+(ApplicationName_1!=null? ",@ApplicationName_1 =" + MyCode.Utils.valNull(ApplicationName_1, false):"")+(FiledByApplicantFK_1.HasValue? ",@FiledByApplicantFK_Start =" + MyCode.Utils.valNull(FiledByApplicantFK_1.ToString()):"")+(FiledByApplicantFK_2.HasValue? ",@FiledByApplicantFK_End =" + MyCode.Utils.valNull(FiledByApplicantFK_2.ToString()):"")+(FiledByDefendantFK_1.HasValue? ",@FiledByDefendantFK_Start =" + MyCode.Utils.valNull(FiledByDefendantFK_1.ToString()):"")+(FiledByDefendantFK_2.HasValue? ",@FiledByDefendantFK_End =" + MyCode.Utils.valNull(FiledByDefendantFK_2.ToString()):"")+(DateFiled_1.HasValue? ",@DateFiled_Start =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateFiled_1)):"")+(DateFiled_2.HasValue? ",@DateFiled_End =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateFiled_2)):"")+(BillDetailsFK_1.HasValue? ",@BillDetailsFK_Start =" + MyCode.Utils.valNull(BillDetailsFK_1.ToString()):"")+(BillDetailsFK_2.HasValue? ",@BillDetailsFK_End =" + MyCode.Utils.valNull(BillDetailsFK_2.ToString()):"")+(TotalMonetaryClaim_1.HasValue? ",@TotalMonetaryClaim_Start =" + MyCode.Utils.valNull(TotalMonetaryClaim_1.ToString()):"")+(TotalMonetaryClaim_2.HasValue? ",@TotalMonetaryClaim_End =" + MyCode.Utils.valNull(TotalMonetaryClaim_2.ToString()):"");
        }
    }
}
