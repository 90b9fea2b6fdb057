/*
 * Holds the filter values of a statement search form and turns them into a single stored-procedure
 * call. Each filter has a _1 property for a single value or range start, and numbers and dates
 * also get a _2 property that validation requires to be greater than or equal to its _1 partner.
 * Model binding fills the properties from the request, while the Bind attribute excludes
 * SysDataSP, so the procedure name stays the one set in code. Search then reads SysDataSP and the
 * session, and appends only the filters that hold a value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class WsCalrariaGetStatement_Search
    {
        //Properties
        //Fields visible/ready to receive single information
		//Filter properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Like every numeric filter here, this stays null when the field is left blank, so Search
        /// leaves it out.
        /// </summary>
        [Display(Name = "WsCalrariaApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsCalrariaApiFK_1 { get; set; }
        
        /// <summary>
        /// Text filters carry only a length limit, and Search appends them whenever they are not
        /// null.
        /// </summary>
        [Display(Name = "AppId"), MaxLength(50)]
		public string AppId_1 { get; set; }
        
        [Display(Name = "AppKey"), MaxLength(50)]
		public string AppKey_1 { get; set; }
        
        [Display(Name = "AccountNumber"), MaxLength(50)]
		public string AccountNumber_1 { get; set; }
        
        /// <summary>
        /// Dates are shown and edited in the dd-MMM-yyyy pattern, but Search turns them into text
        /// through Utils.ToDateString, not through this display format.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StartDate_1 { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EndDate_1 { get; set; }
        
        [Display(Name = "StatusCode"), MaxLength(50)]
		public string StatusCode_1 { get; set; }
        
        [Display(Name = "StatusMessage"), MaxLength(150)]
		public string StatusMessage_1 { get; set; }
        
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get; set; }
		
		//Filter range properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

        /// <summary>
        /// This is checked against WsCalrariaApiFK_1 with GreaterThanOrEqual, so a start of 10 with
        /// an end of 7 reports the end-value message, while 10 and 10 passes.
        /// </summary>
        [Display(Name = "WsCalrariaApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsCalrariaApiFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsCalrariaApiFK_2 { get; set; }

        [Display(Name = "AppId"), MaxLength(50)]
		public string AppId_2 { get; set; }

        [Display(Name = "AppKey"), MaxLength(50)]
		public string AppKey_2 { get; set; }

        [Display(Name = "AccountNumber"), MaxLength(50)]
		public string AccountNumber_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "StartDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? StartDate_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "EndDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? EndDate_2 { get; set; }

        [Display(Name = "StatusCode"), MaxLength(50)]
		public string StatusCode_2 { get; set; }

        [Display(Name = "StatusMessage"), MaxLength(150)]
		public string StatusMessage_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerBankAccountFK_2 { get; set; }
	    
		//Master properties
		/// <summary>
		/// The name of the stored procedure to use while searching the table to get the list of records
		/// </summary>
        string _SysDataSP = "SysDataLst_CRUD";
        /// <summary>
        /// The setter lets code switch to another procedure, but the getter is private, so only
        /// this class reads the name.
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
		
        /// <summary>
        /// Builds and returns the call text only; nothing here runs it.
        /// </summary>
        public string Search()
	    {
		    string Result = "";
            
            // Caller and session IDs come from the session store, with "-1" as the fallback
            // argument, and only the session ID goes through SingleQuotesExceptNull.
            Result = "Exec " + SysDataSP + " @CallerEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + " ,@SessionEntryID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
            
            // Each filter adds one named argument that begins with its own comma, so any subset
            // can follow the fixed pair. With only EntryID_1 = 5 set, the result ends with ",
            // @EntryID_1= " followed by valNull of "5".
            Result += EntryID_1.HasValue ? ", @EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "";
            Result += !EntryID_2.HasValue ? "" : ", @EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true);
            Result += !WsCalrariaApiFK_1.HasValue ? "" : ", @WsCalrariaApiFK_1= " + MyCode.Utils.valNull(WsCalrariaApiFK_1.ToString(), true);
            Result += !WsCalrariaApiFK_2.HasValue ? "" : ", @WsCalrariaApiFK_2= " + MyCode.Utils.valNull(WsCalrariaApiFK_2.ToString(), true);
            // Text values go to valNull with false, numeric IDs with true, and dates with the
            // single-argument form.
            Result += AppId_1 == null ? "" : ", @AppId_1 = " + MyCode.Utils.valNull(AppId_1, false);
            Result += AppKey_1 == null ? "" : ", @AppKey_1 = " + MyCode.Utils.valNull(AppKey_1, false);
            Result += AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + MyCode.Utils.valNull(AccountNumber_1, false);
            // The date is turned into text by ToDateString first, and valNull then works on that
            // text.
            Result += !StartDate_1.HasValue ? "" : ", @StartDate_1= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1));
            Result += !StartDate_2.HasValue ? "" : ", @StartDate_2= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2));
            Result += !EndDate_1.HasValue ? "" : ", @EndDate_1= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1));
            Result += !EndDate_2.HasValue ? "" : ", @EndDate_2= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2));
            Result += StatusCode_1 == null ? "" : ", @StatusCode_1 = " + MyCode.Utils.valNull(StatusCode_1, false);
            Result += StatusMessage_1 == null ? "" : ", @StatusMessage_1 = " + MyCode.Utils.valNull(StatusMessage_1, false);
            Result += !CustomerBankAccountFK_1.HasValue ? "" : ", @CustomerBankAccountFK_1= " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true);
            Result += !CustomerBankAccountFK_2.HasValue ? "" : ", @CustomerBankAccountFK_2= " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true);

		    // With no filters set, the call still holds the caller and session arguments.
		    return Result;
	    }
    }
}
