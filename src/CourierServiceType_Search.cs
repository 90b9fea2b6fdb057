/*
 * Collects optional range filters for a search and turns them into a stored-procedure call. The
 * filters come in _1/_2 pairs, where _1 is the start value and _2 is the end value, and MVC data
 * annotations check them when the form is bound. Search builds an EXEC statement that names the
 * procedure held in SysDataSP. It always passes the session user and session ID, and adds a named
 * parameter for a filter only when that filter is non-null.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierServiceType_Search
    {
		public CourierServiceType_Search()
        {
		}
		
		/// <summary>
		/// The regex is matched against the value's string form, so a minus sign makes a negative
		/// number fail validation.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; } // EntryID_1

		/// <summary>
		/// GenericCompare is set to GreaterThanOrEqual against EntryID_1. The same pattern is used
		/// for the other numeric _2 bounds below.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare( CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; } // EntryID_2

        [MaxLength(150), Display(Name = "ServiceTypeName")]
        public String ServiceTypeName_1 { get; set; } // ServiceTypeName_1

        [Display(Name = "ServiceTypeName")]
        [MaxLength(150)]
        public String ServiceTypeName_2 { get; set; } // ServiceTypeName_2

        /// <summary>
        /// As a Byte, this field can only hold 0 to 255 once bound.
        /// </summary>
        [Display(Name = "DurationHours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? DurationHours_1 { get; set; } // DurationHours_1

        [Display(Name = "DurationHours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare( CompareToPropertyName = "DurationHours_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Byte? DurationHours_2 { get; set; } // DurationHours_2

        [Display(Name = "DurationDays")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? DurationDays_1 { get; set; } // DurationDays_1

        [Display(Name = "DurationDays")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare( CompareToPropertyName = "DurationDays_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Byte? DurationDays_2 { get; set; } // DurationDays_2

        [Display(Name = "IsUrgent")]
        public Boolean? IsUrgent_1 { get; set; } // IsUrgent_1

        [Display(Name = "IsUrgent")]
        public Boolean? IsUrgent_2 { get; set; } // IsUrgent_2

        [Display(Name = "PremiumFeatureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PremiumFeatureFK_1 { get; set; } // PremiumFeatureFK_1

        [Display(Name = "PremiumFeatureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare( CompareToPropertyName = "PremiumFeatureFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PremiumFeatureFK_2 { get; set; } // PremiumFeatureFK_2

		/// <summary>
		/// This is the procedure Search calls unless a caller assigns a different name.
		/// </summary>
		private string _sysDataSP = "CourierServiceType_Search_1";
		/// <summary>
		/// The getter is private, so outside code can write SysDataSP but only this class can read
		/// it. Bind(Exclude) keeps request data from setting it during model binding.
		/// </summary>
		public string SysDataSP { 
			private get
			{
				return this._sysDataSP;
			}
			set
			{
				this._sysDataSP = value;
			}
		}
		
		/// <summary>
		/// Returns the SQL text for the caller to run; this method does not execute it.
		/// </summary>
		public string Search()
		{
			// @AuthUserFK is the first parameter and has no leading comma, while every parameter
			// after it starts with one. For example, with EntryID_1 = 5 and every other filter
			// null, the string ends with ",@SessionID = …,@EntryID_1 = " followed by the output of
			// Utils.valNull.
			return ""
				+ "EXEC " + SysDataSP + " "
				+ " @AuthUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
				+ ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
				+ (EntryID_1!=null ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) + "" : "")
				+ (EntryID_2!=null ? " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) + "" : "")
				+ (ServiceTypeName_1!=null ? " ,@ServiceTypeName_1 = " + Utils.valNull(ServiceTypeName_1, isNumeric: false) + "" : "")
				+ (DurationHours_1!=null ? " ,@DurationHours_1 = " + Utils.valNull(DurationHours_1.ToString(), isNumeric: true) + "" : "")
				+ (DurationHours_2!=null ? " ,@DurationHours_2 = " + Utils.valNull(DurationHours_2.ToString(), isNumeric: true) + "" : "")
				+ (DurationDays_1!=null ? " ,@DurationDays_1 = " + Utils.valNull(DurationDays_1.ToString(), isNumeric: true) + "" : "")
				+ (DurationDays_2!=null ? " ,@DurationDays_2 = " + Utils.valNull(DurationDays_2.ToString(), isNumeric: true) + "" : "")
				+ (IsUrgent_1!=null ? " ,@IsUrgent_1 = " + Utils.valNull(IsUrgent_1.ToString(), isNumeric: true) + "" : "")
				+ (PremiumFeatureFK_1!=null ? " ,@PremiumFeatureFK_1 = " + Utils.valNull(PremiumFeatureFK_1.ToString(), isNumeric: true) + "" : "")
				+ (PremiumFeatureFK_2!=null ? " ,@PremiumFeatureFK_2 = " + Utils.valNull(PremiumFeatureFK_2.ToString(), isNumeric: true) + "" : "")
				+ ""
				;
		}
	}
}
