/*
 * Holds optional start and end bounds for tax residency search criteria, and turns the ones that
 * are set into one stored procedure call string. The suffix _1 marks a start bound and _2 an end
 * bound. Data annotations check that numeric bounds are digits only, that each end bound is at
 * least its start bound, and the string lengths. Search reads the procedure name from SysDataSP
 * and the current user and session from session state, then appends one named parameter for each
 * non-null criterion. The Bind attribute keeps MVC model binding from filling SysDataSP from
 * request data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#region APIs Search
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxResidency_Search {
		/// <summary>
		/// Every criterion starts null. Calling Search on a fresh instance therefore yields only
		/// the panel name, user and session parameters.
		/// </summary>
		public TaxResidency_Search() {  }
		
		/// <summary>
		/// EntryID Start
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// CustomerFK Start
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerFK")]
		public int? CustomerFK_1 { get; set; }

		/// <summary>
		/// AddressLocationFK Start
		/// </summary>
		[Display(Name = "AddressLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 { get; set; }

		/// <summary>
		/// DateStarted Start
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1 { get; set; }

		/// <summary>
		/// DateStopped Start
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateStopped")]
		[DataType(DataType.Date)]
		public DateTime? DateStopped_1 { get; set; }

		/// <summary>
		/// ResidencyID Start
		/// </summary>
		[Display(Name = "ResidencyID")]
		[MaxLength(50)]
		public string ResidencyID_1 { get; set; }

		/// <summary>
		/// Notes Start
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }


		/// <summary>
		/// EntryID End
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		/// <summary>
		/// CustomerFK End
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerFK")]
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerFK_2 { get; set; }

		/// <summary>
		/// AddressLocationFK End
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressLocationFK")]
		[GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AddressLocationFK_2 { get; set; }

		/// <summary>
		/// DateStarted End
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		public DateTime? DateStarted_2 { get; set; }

		/// <summary>
		/// DateStopped End
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "DateStopped")]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStopped_2 { get; set; }

		/// <summary>
		/// ResidencyID End
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "ResidencyID")]
		public string ResidencyID_2 { get; set; }

		/// <summary>
		/// Notes End
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }


		/// <summary>
		/// This is the default procedure name for each new instance. Setting SysDataSP replaces it
		/// for this instance only, because the field is not static.
		/// </summary>
		private string sysDataSP = "sysDataCenterWeb_RRV_taxResidency"; //SysData stored procedure with schema you want to use
		/// <summary>
		/// The setter is public, but the getter is private, so only code in this class, such as
		/// Search, can read the name back.
		/// </summary>
		public string SysDataSP {
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}


		/// <summary>
		/// The result is a single text statement with every value written inline. Callers run it as
		/// a whole, and it takes no separate parameter objects.
		/// </summary>
		public string Search() {
			// The parameter order is fixed, and each optional fragment begins with its own comma,
			// so skipping any of them still leaves a valid list. The session ID goes through
			// SingleQuotesExceptNull, but the user value is appended as returned. Integers go
			// through valNull with true, strings with false, and dates first through ToDateString
			// and then valNull with its default second argument. For example, with only EntryID_1
			// = 5 set, the result ends in ",@EntryID_1 = " followed by valNull("5", true).
			return "exec " + SysDataSP +
				" @panelName = 'xsearch'" +
				",@user = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				",@sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				(CustomerFK_1 == null ? "" : ",@CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) +
				(CustomerFK_2 == null ? "" : ",@CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)) +
				(AddressLocationFK_1 == null ? "" : ",@AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
				(AddressLocationFK_2 == null ? "" : ",@AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
				(DateStarted_1 == null ? "" : ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
				(DateStarted_2 == null ? "" : ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
				(DateStopped_1 == null ? "" : ",@DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
				(DateStopped_2 == null ? "" : ",@DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
				(ResidencyID_1 == null ? "" : ",@ResidencyID_1 = " + Utils.valNull(ResidencyID_1, false)) +
				(Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(Notes_1, false));
		}
	}
	#endregion
} //end namespace
