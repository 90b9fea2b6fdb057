/*
 * Collects search criteria as optional start and end pairs and renders the filled ones as a text
 * Exec call to a stored procedure. Form binding fills the properties, GenericCompare checks each
 * compared _2 member against its _1 partner, and Search reads the values together with the session
 * user and session IDs. Null criteria contribute nothing, so the procedure sees only what was
 * entered. SysDataSP names the procedure and is excluded from binding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Customerq_Search
	{
		/// <summary>
		/// Properties come in _1 and _2 pairs per column. The digits-only regex rejects negative
		/// numbers and lets an empty field through.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }
		[Display(Name = "CourierCustomerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CourierCustomerFK_1 { get; set; }
		[Display(Name = "DateRequestedFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? DateRequestedFK_1 { get; set; }
		[Display(Name = "IsPriority")]
		public Boolean? IsPriority_1 { get; set; }
		[Display(Name = "DateConfirmedFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? DateConfirmedFK_1 { get; set; }
		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public String PaymentRef_1 { get; set; }
		/// <summary>
		/// Shown and edited as day, abbreviated month name and four-digit year, because
		/// ApplyFormatInEditMode carries the display format into inputs.
		/// </summary>
		[Display(Name = "EstimatedStartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EstimatedStartTime_1 { get; set; }
		[Display(Name = "ActualStartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ActualStartTime_1 { get; set; }
		[Display(Name = "ActualEndTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ActualEndTime_1 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(500)]
		public String Notes_1 { get; set; }
		/// <summary>
		/// The compare attribute pairs this end value with EntryID_1 under GreaterThanOrEqual, so a
		/// start of 10 with an end of 4 is the case its end-value message describes.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public Int32? EntryID_2 { get; set; }
		[Display(Name = "CourierCustomerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public Int32? CourierCustomerFK_2 { get; set; }
		[Display(Name = "DateRequestedFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DateRequestedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public Int32? DateRequestedFK_2 { get; set; }
		/// <summary>
		/// Unlike the compared _2 members above, this flag has no compare attribute, so no ordering
		/// between IsPriority_1 and IsPriority_2 is checked.
		/// </summary>
		[Display(Name = "IsPriority")]

		public Boolean? IsPriority_2 { get; set; }
		[Display(Name = "DateConfirmedFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DateConfirmedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public Int32? DateConfirmedFK_2 { get; set; }
		[Display(Name = "PaymentRef")]
		[MaxLength(50)]

		public String PaymentRef_2 { get; set; }
		[Display(Name = "EstimatedStartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EstimatedStartTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public DateTime? EstimatedStartTime_2 { get; set; }
		[Display(Name = "ActualStartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualStartTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public DateTime? ActualStartTime_2 { get; set; }
		[Display(Name = "ActualEndTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualEndTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		public DateTime? ActualEndTime_2 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(500)]

		public String Notes_2 { get; set; }

		/// <summary>
		/// This is the default procedure name, used unless code assigns SysDataSP. The Bind
		/// exclusion stops a posted field of that name from replacing it.
		/// </summary>
		private string _SysDataSP = "customerq_search";
		/// <summary>
		/// Only Search can read the name back, because the getter is private.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
		{
			// Every fragment begins with a space, so the output starts with " Exec " and the
			// parameters are joined by " ,". Both session values are fetched with a null fallback
			// argument. The session ID goes through valNull with false, integers use true, and
			// dates are first turned into text by ToDateString. The HasValue and == null checks
			// both skip unset criteria. Example: IsPriority_1 = true adds " ,@IsPriority_1="
			// followed by valNull("True", true), since a Boolean's ToString gives True or False.
			return ""
				+ " Exec " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, (string)null)
				+ " ,@SessionID=" + Utils.valNull(Utils.GetSessionValue(Sessions.SessionID, (string)null), false)
				+ (!EntryID_1.HasValue ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!CourierCustomerFK_1.HasValue ? "" : " ,@CourierCustomerFK_1=" + Utils.valNull(CourierCustomerFK_1.ToString(), true))
				+ (!CourierCustomerFK_2.HasValue ? "" : " ,@CourierCustomerFK_2=" + Utils.valNull(CourierCustomerFK_2.ToString(), true))
				+ (!DateRequestedFK_1.HasValue ? "" : " ,@DateRequestedFK_1=" + Utils.valNull(DateRequestedFK_1.ToString(), true))
				+ (!DateRequestedFK_2.HasValue ? "" : " ,@DateRequestedFK_2=" + Utils.valNull(DateRequestedFK_2.ToString(), true))
				+ (!IsPriority_1.HasValue ? "" : " ,@IsPriority_1=" + Utils.valNull(IsPriority_1.ToString(), true))
				+ (!DateConfirmedFK_1.HasValue ? "" : " ,@DateConfirmedFK_1=" + Utils.valNull(DateConfirmedFK_1.ToString(), true))
				+ (!DateConfirmedFK_2.HasValue ? "" : " ,@DateConfirmedFK_2=" + Utils.valNull(DateConfirmedFK_2.ToString(), true))
				+ (PaymentRef_1 == null ? "" : " ,@PaymentRef_1=" + Utils.valNull(PaymentRef_1, false))
				+ (!EstimatedStartTime_1.HasValue ? "" : " ,@EstimatedStartTime_1=" + Utils.valNull(Utils.ToDateString(EstimatedStartTime_1)))
				+ (!EstimatedStartTime_2.HasValue ? "" : " ,@EstimatedStartTime_2=" + Utils.valNull(Utils.ToDateString(EstimatedStartTime_2)))
				+ (!ActualStartTime_1.HasValue ? "" : " ,@ActualStartTime_1=" + Utils.valNull(Utils.ToDateString(ActualStartTime_1)))
				+ (!ActualStartTime_2.HasValue ? "" : " ,@ActualStartTime_2=" + Utils.valNull(Utils.ToDateString(ActualStartTime_2)))
				+ (!ActualEndTime_1.HasValue ? "" : " ,@ActualEndTime_1=" + Utils.valNull(Utils.ToDateString(ActualEndTime_1)))
				+ (!ActualEndTime_2.HasValue ? "" : " ,@ActualEndTime_2=" + Utils.valNull(Utils.ToDateString(ActualEndTime_2)))
				+ (Notes_1 == null ? "" : " ,@Notes_1=" + Utils.valNull(Notes_1, false))
				;
		}

	}
}
