/*
 * Holds JobTelephone search criteria as start (_1) and end (_2) pairs for MVC model binding, and
 * builds an exec statement text from them. The procedure name defaults to an empty string and is
 * supplied by assigning SysDataSP before Search is called. Bind excludes that property, so request
 * data cannot set it. Search opens with three positional arguments: the literal 'JobTelephone',
 * the session user entry ID and the session ID, each wrapped in single quotes by hand. It then
 * adds a named parameter for each criterion that has a value.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobTelephone_Search
	{
		#region Members
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? JobFK_1 { get; set; }

		/// <summary>
		/// Start of the CustomerPhoneFK range. This pair and the ServiceProviderFK pair take the
		/// place of the NoncorporateFK pair that the other criteria classes in this namespace
		/// carry.
		/// </summary>
		[Display(Name = "CustomerPhoneFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerPhoneFK_1 { get; set; }

		[Display(Name = "ServiceProviderFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ServiceProviderFK_1 { get; set; }

		/// <summary>
		/// Displayed with two decimals, but Search sends the full invariant-culture value. So 3.456
		/// goes out as 3.456, not the displayed 3.46.
		/// </summary>
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 { get; set; }

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }

		/// <summary>
		/// Date editor field. Search converts it with MyCode.Utils.ToDateString and then calls
		/// valNull with no flag argument, unlike the numeric criteria, which pass true.
		/// </summary>
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1 { get; set; }

		/// <summary>
		/// Validated to at most 50 characters. Search sends it with valNull's flag set to false.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "Reference")]
		public string Reference_1 { get; set; }

		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		[Display(Name = "CostAllocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CostAllocation_1 { get; set; }

		[Display(Name = "ItemCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ItemCount_1 { get; set; }

		/// <summary>
		/// The compare rule names its partner as the string "EntryID_1" rather than through nameof.
		/// Renaming the start property therefore needs this literal changed too, or the check no
		/// longer finds its partner. Start 8 with end 3 fails; start 8 with end 8 passes.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? JobFK_2 { get; set; }

		[Display(Name = "CustomerPhoneFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerPhoneFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerPhoneFK_2 { get; set; }

		[Display(Name = "ServiceProviderFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ServiceProviderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ServiceProviderFK_2 { get; set; }

		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get; set; }

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }

		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransDate_2 { get; set; }

		/// <summary>
		/// Has a length rule only; Search never sends it.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "Reference")]
		public string Reference_2 { get; set; }

		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		[Display(Name = "CostAllocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CostAllocation_2 { get; set; }

		[Display(Name = "ItemCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ItemCount_2 { get; set; }

		/// <summary>
		/// Empty by default, so Search has no procedure name until code assigns SysDataSP.
		/// </summary>
		private string _SysDataSP = "";

		/// <summary>
		/// Only Search reads the name, through the private getter.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion

		#region | Search Method |

		public string Search()
		{
			// In an exec call positional arguments must precede named ones, which is why the three
			// quoted values lead and every criterion follows as @Name=value. For a nullable int,
			// the == null test here is the same check as !HasValue. Reference_1 and Notes_1 are
			// appended, but their _2 partners are not.
			return (@"exec " + SysDataSP + @" 'JobTelephone', '" +
			MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
			 + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +
			(EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(JobFK_1 == null ? "" : ", @JobFK_1=" + MyCode.Utils.valNull(JobFK_1.ToString(), true)) +
			(JobFK_2 == null ? "" : ", @JobFK_2=" + MyCode.Utils.valNull(JobFK_2.ToString(), true)) +
			(CustomerPhoneFK_1 == null ? "" : ", @CustomerPhoneFK_1=" + MyCode.Utils.valNull(CustomerPhoneFK_1.ToString(), true)) +
			(CustomerPhoneFK_2 == null ? "" : ", @CustomerPhoneFK_2=" + MyCode.Utils.valNull(CustomerPhoneFK_2.ToString(), true)) +
			(ServiceProviderFK_1 == null ? "" : ", @ServiceProviderFK_1=" + MyCode.Utils.valNull(ServiceProviderFK_1.ToString(), true)) +
			(ServiceProviderFK_2 == null ? "" : ", @ServiceProviderFK_2=" + MyCode.Utils.valNull(ServiceProviderFK_2.ToString(), true)) +
			(Amount_1 == null ? "" : ", @Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(Amount_2 == null ? "" : ", @Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
			(CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
			(TransDate_1 == null ? "" : ", @TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1))) +
			(TransDate_2 == null ? "" : ", @TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2))) +
			(Reference_1 == null ? "" : ", @Reference_1=" + MyCode.Utils.valNull(Reference_1, false)) +
			(Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false)) +
			(CostAllocation_1 == null ? "" : ", @CostAllocation_1=" + MyCode.Utils.valNull(CostAllocation_1.ToString(), true)) +
			(CostAllocation_2 == null ? "" : ", @CostAllocation_2=" + MyCode.Utils.valNull(CostAllocation_2.ToString(), true)) +
			(ItemCount_1 == null ? "" : ", @ItemCount_1=" + MyCode.Utils.valNull(ItemCount_1.ToString(), true)) +
			(ItemCount_2 == null ? "" : ", @ItemCount_2=" + MyCode.Utils.valNull(ItemCount_2.ToString(), true)) +
			"");
		}

		#endregion
	}
}
