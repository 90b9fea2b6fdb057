using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Database table: tbCourierCustomerFeedback
	/// SEARCH
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierCustomerFeedback_Search
	{
		public CourierCustomerFeedback_Search()
		{
		}

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public System.Int32?  EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.Int32?  EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CourierCustomerFK")]
		public System.Int32?  CourierCustomerFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CourierCustomerFK")]
		[GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.Int32?  CourierCustomerFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PickupDetailsFK")]
		public System.Int32?  PickupDetailsFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PickupDetailsFK")]
		[GenericCompare(CompareToPropertyName = "PickupDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.Int32?  PickupDetailsFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CourierFeedbackItemFK")]
		public System.Int32?  CourierFeedbackItemFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CourierFeedbackItemFK")]
		[GenericCompare(CompareToPropertyName = "CourierFeedbackItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.Int32?  CourierFeedbackItemFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Rating")]
		public System.Byte?  Rating_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Rating")]
		[GenericCompare(CompareToPropertyName = "Rating_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.Byte?  Rating_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Notes")]
		public System.String  Notes_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Notes")]
		public System.String  Notes_2 { get; set; }
		public string SysDataSP {
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}
		#if REPEAT // built in CourierCustomerFeedback.cs
		string _SysDataSP =  "ers_spCourierCustomerFeedback_X" ;
		#endif
		#region SP for SEARCH

		#if REPEAT // built in CourierCustomerFeedback.cs
		public string Search()
		{
			return "exec [" + SysDataSP + "] "
				+ "@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), addQuotes: true) : "")
				+ (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), addQuotes: true) : "")
				+ (CourierCustomerFK_1.HasValue ? ",@CourierCustomerFK_1=" + Utils.valNull(CourierCustomerFK_1.ToString(), addQuotes: true) : "")
				+ (CourierCustomerFK_2.HasValue ? ",@CourierCustomerFK_2=" + Utils.valNull(CourierCustomerFK_2.ToString(), addQuotes: true) : "")
				+ (PickupDetailsFK_1.HasValue ? ",@PickupDetailsFK_1=" + Utils.valNull(PickupDetailsFK_1.ToString(), addQuotes: true) : "")
				+ (PickupDetailsFK_2.HasValue ? ",@PickupDetailsFK_2=" + Utils.valNull(PickupDetailsFK_2.ToString(), addQuotes: true) : "")
				+ (CourierFeedbackItemFK_1.HasValue ? ",@CourierFeedbackItemFK_1=" + Utils.valNull(CourierFeedbackItemFK_1.ToString(), addQuotes: true) : "")
				+ (CourierFeedbackItemFK_2.HasValue ? ",@CourierFeedbackItemFK_2=" + Utils.valNull(CourierFeedbackItemFK_2.ToString(), addQuotes: true) : "")
				+ (Rating_1.HasValue ? ",@Rating_1=" + Utils.valNull(Rating_1.ToString(), addQuotes: true) : "")
				+ (Rating_2.HasValue ? ",@Rating_2=" + Utils.valNull(Rating_2.ToString(), addQuotes: true) : "")
				+ (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1) : "");
		}
		#endif

		#endregion
	}
}
