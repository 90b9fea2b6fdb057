/*
 * Holds search criteria for patient care entries and turns them into the text of an exec call to
 * the stored procedure named by SysDataSP. Most searched fields appear twice, as a start value
 * with suffix _1 and an end value with suffix _2. GenericCompare on each _2 value requires it to
 * be greater than or equal to its _1 partner. Search() always sends the user and session ids read
 * from session state first. It then appends a named parameter only for each criterion that has a
 * value, so blank criteria are left out of the call.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.Models;

using ErpWeb.Services.MyCode;
using System.Web.Mvc;



namespace ErpWeb.Services.Models
{
/// <summary>
/// Excluding SysDataSP from binding keeps posted form data from choosing which procedure Search
/// runs; only code can change it.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class PatientCare_Search
{
        /// <summary>
        /// Default procedure name, used by Search unless code assigns SysDataSP first.
        /// </summary>
        string _SysDataSP = "usp_PatientCare_Search";
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            // The getter is private, so other classes can set the procedure name but only this
            // class can read it back.
            private get { return _SysDataSP; }
        }

        //------------------------------Start of 1st instance of Property Codes ----------------- 

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

		/// <summary>
		/// Foreign-key and id criteria are nullable ints, so an empty form field binds to null and
		/// Search skips that parameter instead of sending zero.
		/// </summary>
		[Display(Name = "PatientFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientFK_1 { get; set; }

		[Display(Name = "Caregiver")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Caregiver_1 { get; set; }

		/// <summary>
		/// Dates are shown and edited as dd-MMM-yyyy, but Search passes them through
		/// Utils.ToDateString before quoting, so the text sent to the procedure comes from that
		/// helper.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; } 

		[Display(Name = "PatientCareTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientCareTypeFK_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(800)]
        public string Notes_1 { get; set; } 

		[Display(Name = "BillingServiceItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceItemFK_1 { get; set; }

		[Display(Name = "DateStopped")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? DateStopped_1 { get; set; } 

        //------------------------------End of 1st instance of Property Codes-------------------

        //------------------------------Start of 2nd instance of Property Codes ----------------- 
        
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		/// <summary>
		/// Ties this end value to PatientFK_1. For example, PatientFK_1 = 10 and PatientFK_2 = 5
		/// fails validation with the end-value message, while equal values pass.
		/// </summary>
		[Display(Name = "PatientFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PatientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? PatientFK_2 { get; set; }

		[Display(Name = "Caregiver")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Caregiver_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? Caregiver_2 { get; set; }

		/// <summary>
		/// For dates the same rule compares calendar values: DateStarted_2 earlier than
		/// DateStarted_1 is rejected.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; } 

		[Display(Name = "PatientCareTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PatientCareTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? PatientCareTypeFK_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(800)]
        public string Notes_2 { get; set; } 

		[Display(Name = "BillingServiceItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillingServiceItemFK_2 { get; set; }

		/// <summary>
		/// Range check on the stop date mirrors the start date; either bound may be left empty and
		/// is then omitted from the procedure call.
		/// </summary>
		[Display(Name = "DateStopped")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; } 

		//------------------------------End of 2nd instance of Property Codes -------------------

        public string Search()
        {
            // Every optional fragment starts with ", @Name = ", and the two session parameters
            // always come first. Any subset of criteria therefore still gives a well-formed
            // argument list. For example, with only EntryID_1 = 7 set, the result is "exec
            // usp_PatientCare_Search  @UserEntryID = " plus the user value, then ", @SessionID = "
            // plus the session value, then ", @EntryID_1 = " followed by valNull's output for "7".
            // The method only returns this text; running it is left to the caller.
            return
                 @"exec " + SysDataSP
                // Send UserID and SessionID as filter
                + "  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, DefaultValues.Int)
                + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, DefaultValues.Int)

                 // ------------- Start of 1st Instance Paramters in Search Proc ----------------- 

                    + (EntryID_1.HasValue ? @", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")

                + (PatientFK_1.HasValue ? @", @PatientFK_1 = " + Utils.valNull(PatientFK_1.ToString(), true) : "")

                + (Caregiver_1.HasValue ? @", @Caregiver_1 = " + Utils.valNull(Caregiver_1.ToString(), true) : "")

                + (DateStarted_1.HasValue ? @", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")

                + (PatientCareTypeFK_1.HasValue ? @", @PatientCareTypeFK_1 = " + Utils.valNull(PatientCareTypeFK_1.ToString(), true) : "")

                + (Notes_1 != null ? @", @Notes_1 = " + Utils.valNull(Notes_1, false) : "")

                + (BillingServiceItemFK_1.HasValue ? @", @BillingServiceItemFK_1 = " + Utils.valNull(BillingServiceItemFK_1.ToString(), true) : "")

                + (DateStopped_1.HasValue ? @", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "")

                     //------------- End of 1st Instance Paramters in Search Proc ----------------- 

		             //------------- Start of 2nd Instance Paramters in Search Proc ----------------- 

                    + (EntryID_2.HasValue ? @", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")

                + (PatientFK_2.HasValue ? @", @PatientFK_2 = " + Utils.valNull(PatientFK_2.ToString(), true) : "")

                + (Caregiver_2.HasValue ? @", @Caregiver_2 = " + Utils.valNull(Caregiver_2.ToString(), true) : "")

                + (DateStarted_2.HasValue ? @", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")

                + (PatientCareTypeFK_2.HasValue ? @", @PatientCareTypeFK_2 = " + Utils.valNull(PatientCareTypeFK_2.ToString(), true) : "")

                + (BillingServiceItemFK_2.HasValue ? @", @BillingServiceItemFK_2 = " + Utils.valNull(BillingServiceItemFK_2.ToString(), true) : "")

                + (DateStopped_2.HasValue ? @", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "")

                     //------------- End of 2nd Instance Paramters in Search Proc ------------------
				;
        }
    }
}
