/*
 * Holds the search form for patient accommodation records, where each column has a start bound
 * (suffix _1) and an end bound (suffix _2) checked by data annotations, and turns the filled-in
 * bounds into the text of an Exec call for a stored procedure. Search reads the procedure name
 * from SysDataSP, adds the current user's entry ID and session ID from session state, then appends
 * one named parameter per bound that has a value. Any bound left null is not written into the call
 * at all.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// The Bind exclusion keeps MVC model binding from filling SysDataSP from request values, so
	/// the procedure name comes only from its default or from code that sets it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PatientAccommodation_Search {

		/// <summary>
		/// Each _1 field is the lower bound of a range filter on the column named in its Display
		/// attribute.
		/// </summary>
		private int? _EntryID_1;
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

		private int? _PatientFK_1;
        [Display(Name = "PatientFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PatientFK_1 { get { return _PatientFK_1; } set { _PatientFK_1 = value; } }

		private int? _HospitalBedsFK_1;
        [Display(Name = "HospitalBedsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HospitalBedsFK_1 { get { return _HospitalBedsFK_1; } set { _HospitalBedsFK_1 = value; } }

		/// <summary>
		/// Date bounds are shown and edited as day, abbreviated month and four-digit year, such as
		/// 05-Mar-2021, because ApplyFormatInEditMode is set.
		/// </summary>
		private DateTime? _DateStarted_1;
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		public DateTime? DateStarted_1 { get { return _DateStarted_1; } set { _DateStarted_1 = value; } }

		private DateTime? _DateStopped_1;
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		public DateTime? DateStopped_1 { get { return _DateStopped_1; } set { _DateStopped_1 = value; } }

		private int? _BillingServiceItemFK_1;
        [Display(Name = "BillingServiceItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK_1 { get { return _BillingServiceItemFK_1; } set { _BillingServiceItemFK_1 = value; } }

		/// <summary>
		/// Each _2 field is the upper bound, and its GenericCompare rule names the matching _1
		/// property, so an end value of 3 with a start of 7 fails validation with the message
		/// shown.
		/// </summary>
		private int? _EntryID_2;
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

		private int? _PatientFK_2;
        [Display(Name = "PatientFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PatientFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PatientFK_2 { get { return _PatientFK_2; } set { _PatientFK_2 = value; } }

		private int? _HospitalBedsFK_2;
        [Display(Name = "HospitalBedsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "HospitalBedsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? HospitalBedsFK_2 { get { return _HospitalBedsFK_2; } set { _HospitalBedsFK_2 = value; } }

		/// <summary>
		/// Date end bounds use the same compare rule, so a stop date earlier than the start date of
		/// the range is rejected.
		/// </summary>
		private DateTime? _DateStarted_2;
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get { return _DateStarted_2; } set { _DateStarted_2 = value; } }

		private DateTime? _DateStopped_2;
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStopped_2 { get { return _DateStopped_2; } set { _DateStopped_2 = value; } }

		private int? _BillingServiceItemFK_2;
        [Display(Name = "BillingServiceItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillingServiceItemFK_2 { get { return _BillingServiceItemFK_2; } set { _BillingServiceItemFK_2 = value; } }

		/// <summary>
		/// Starts with the default procedure name, which Search puts straight after "Exec".
		/// </summary>
		private string _SysDataSP = "SearchPatientAccommodation";
		/// <summary>
		/// The getter is private, so only Search reads the name, while the public setter lets other
		/// code point the search at a different procedure.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Builds the command text only and does not run it.
		/// </summary>
		public string Search() {
			// User and session IDs fall back to "0" when absent from session. Integer bounds go
			// through valNull with true as a second argument, while date bounds are first turned
			// into strings by ToDateString and then passed to valNull alone. For example, with
			// only EntryID_1 = 5 set and no session values, the text is "Exec
			// SearchPatientAccommodation @u_EntryID= 0 , @SessionID= 0, @EntryID_1= " followed by
			// what valNull returns for "5".
			return
				"Exec " + SysDataSP +
				" @u_EntryID= " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
				" , @SessionID= " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
				(!EntryID_1.HasValue ? "" : (", @EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true)))
				+ (!EntryID_2.HasValue ? "" : (", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true)))
				+ (!PatientFK_1.HasValue ? "" : (", @PatientFK_1= " + Utils.valNull(PatientFK_1.ToString(), true)))
				+ (!PatientFK_2.HasValue ? "" : (", @PatientFK_2= " + Utils.valNull(PatientFK_2.ToString(), true)))
				+ (!HospitalBedsFK_1.HasValue ? "" : (", @HospitalBedsFK_1= " + Utils.valNull(HospitalBedsFK_1.ToString(), true)))
				+ (!HospitalBedsFK_2.HasValue ? "" : (", @HospitalBedsFK_2= " + Utils.valNull(HospitalBedsFK_2.ToString(), true)))
				+ (!DateStarted_1.HasValue ? "" : (", @DateStarted_1= " + Utils.valNull(Utils.ToDateString(DateStarted_1))))
				+ (!DateStarted_2.HasValue ? "" : (", @DateStarted_2= " + Utils.valNull(Utils.ToDateString(DateStarted_2))))
				+ (!DateStopped_1.HasValue ? "" : (", @DateStopped_1= " + Utils.valNull(Utils.ToDateString(DateStopped_1))))
				+ (!DateStopped_2.HasValue ? "" : (", @DateStopped_2= " + Utils.valNull(Utils.ToDateString(DateStopped_2))))
				+ (!BillingServiceItemFK_1.HasValue ? "" : (", @BillingServiceItemFK_1= " + Utils.valNull(BillingServiceItemFK_1.ToString(), true)))
				+ (!BillingServiceItemFK_2.HasValue ? "" : (", @BillingServiceItemFK_2= " + Utils.valNull(BillingServiceItemFK_2.ToString(), true)))
			 ;
		}

	}//class
}//ns
